// Stand-in: the types the Bank.Online.Documents model uses that nobody declares.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Bank.Online.Documents.Gestures;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles.Serialization { }
namespace Bank.Online.Storage { }

namespace Bank.Online.Documents.Styles
{
    // Same members, in the same order, as Xamarin.Forms' Aspect, StackOrientation and GridUnitType.
    public enum ImageAspect { AspectFit, AspectFill, Fill }
    public enum Orientation { Vertical, Horizontal }
    public enum SizeType { Absolute, Star, Auto }

    [DataRoot("styles")]
    public class StyleSheetDictionary : Dictionary<String, StyleSheet> { }
}

namespace Bank.Online.Documents.Gestures
{
    public enum NavigationScope { Push, Modal, Replace }
}

namespace Bank.Online.Documents
{
    [DataRoot("resources")]
    public class ResourceCatalogDictionary : Dictionary<String, ResourceCatalog> { }

    public interface IListSource : IList
    {
        void Refresh();
    }

    public partial class ListSource : INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        void OnChanged()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public partial class DocumentContext
    {
        /// <summary>Raised when a gesture runs a DocumentCommand: the app loads the document it names.</summary>
        public event EventHandler<GestureBase> DocumentRequested;

        internal void RequestDocument(GestureBase gesture)
        {
            DocumentRequested?.Invoke(this, gesture);
        }
    }
}
