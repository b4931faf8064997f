/*
 * Defines a Java-style enum on java.lang.Enum with two constants, TCKK (ordinal 0) and GEM
 * (ordinal 1). The static constructor creates both constants in ordinal order and stores them in
 * allValues. The static properties and the nested __Enum expose the same two constants, in the
 * same order, to .NET code.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    [Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/ActivationType;>;")]
    [Serializable]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class ActivationType : java.lang.Enum
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static ActivationType TckkConstant;

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static ActivationType GemConstant;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static ActivationType[] allValues;

        [LineNumberTable(new byte[] { 159, 153, 112, 16 })]
        static ActivationType()
        {
            // The name strings here are what valueOf matches, so renaming them changes which
            // inputs are accepted.
            TckkConstant = new ActivationType("TCKK", 0);
            GemConstant = new ActivationType("GEM", 1);
            allValues = new ActivationType[]
            {
                TckkConstant,
                GemConstant
            };
        }

        [LineNumberTable(10), MethodImpl(MethodImplOptions.NoInlining), Signature("()V")]
        private ActivationType(string name, int ordinal) : base(name, ordinal)
        {
            GC.KeepAlive(this);
        }

        [LineNumberTable(10), MethodImpl(MethodImplOptions.NoInlining)]
        public static ActivationType[] values()
        {
            // Returns a fresh copy each time, so callers can't reorder or replace the shared
            // array.
            return (ActivationType[]) allValues.Clone();
        }

        [LineNumberTable(10), MethodImpl(MethodImplOptions.NoInlining)]
        public static ActivationType valueOf(string name)
        {
            // Matches the exact constant name, so "TCKK" works but "tckk" does not. Java's
            // Enum.valueOf throws IllegalArgumentException for any other name.
            return (ActivationType) java.lang.Enum.valueOf(ClassLiteral<ActivationType>.Value, name);
        }

        /// <summary>
        /// Has an empty body. Calling it forces the static constructor to run, which creates the
        /// constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void InitializeConstants() {}

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static ActivationType TCKK
        {
            [HideFromJava] get => TckkConstant;
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static ActivationType GEM
        {
            [HideFromJava] get => GemConstant;
        }

        /// <summary>
        /// The declaration order must match the ordinals set in the static constructor.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            TCKK,
            GEM,
        }
    }
}
