// Stand-in: the helper extensions the Core contracts call and nobody declares (Core.Enforcement and friends).
using System;

namespace Core.Enforcement
{
    public static class EnforcementExtensions
    {
        public static Demand<T> Demand<T>(this object owner, ref T field) => new Demand<T>(ref field);
    }

    public ref struct Demand<T>
    {
        private ref T _field;
        public Demand(ref T field) { _field = ref field; }
        public void With(T value) { _field = value; }
    }
}

namespace Enterprise
{
    public static class PropertyExtensions
    {
        public static bool SetProperty<T>(this object owner, ref T field, T value)
        {
            if (Equals(field, value)) return false;
            field = value;
            return true;
        }

        public static bool SetNullableProperty<T>(this object owner, ref T? field, T? value) where T : struct
        {
            if (Equals(field, value)) return false;
            field = value;
            return true;
        }

        public static void SetFlags<T>(this object owner, ref Enum<T> flags, int flag, bool value) where T : struct
        {
            long bits = flags == null ? 0 : Convert.ToInt64(flags.Value);
            bits = value ? bits | (1L << flag) : bits & ~(1L << flag);
            flags = new Enum<T>((T)System.Enum.ToObject(typeof(T), bits));
        }
    }
}

namespace Enterprise.ServiceModel
{
    public static class AckExtensions
    {
        public static string NewCorrelationIdentifer(this Ack ack) => Guid.NewGuid().ToString("N");
    }
}
