using Enterprise.Serialization;

namespace Core.Consumer.Security
{
   /// <summary>
   /// Defines methods for read-only access to an <see cref="UserReference"/> type instance.
   /// </summary>
   [DataRoot("user")]
   public interface IUserReference
   {
      string Realm { get; }
      /// <summary>
      /// Typed as object, so callers cannot assume a concrete identifier type.
      /// </summary>
      object Identifier { get; }
      string Name { get; }
   }
}
