using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prism.Mvvm;

namespace RalreLia.Advertisements
{
    /// <summary>
    /// Tile ads view model.
    /// </summary>
    public class TileAdsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This backs PropertyChanged. It is null until a handler subscribes, and it becomes null
        /// again once the last handler is removed.
        /// </summary>
        PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Occurs when property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add => _propertyChanged += value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => _propertyChanged -= value;
        }

        /// <summary>
        /// Ons the property changed.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // With no subscribers this does nothing. CallerMemberName supplies the calling
            // member's name unless a name is passed explicitly.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
