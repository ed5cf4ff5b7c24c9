/*
 * Emits IL through the wrapped ILGenerator that converts an object on the evaluation stack to a
 * given type.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection
{
    public class EmitHelper
    {
        private ILGenerator _il;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmitHelper(ILGenerator il) => _il = il;

        public ILGenerator Stack { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CastObject(Type type) => _il.Emit(
            type.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass,type);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CastObjectAndLoad(Type type)
        {
            _il.Emit(type.IsValueType ? OpCodes.Unbox : OpCodes.Castclass,type);
            if(type.IsValueType)
            {
                // Unbox pushes only a pointer to the boxed value, so ldobj copies the value itself
                // onto the stack, which Unbox_Any does in one step.
                _il.Emit(OpCodes.Ldobj, type);
            }
        }
    }
}
