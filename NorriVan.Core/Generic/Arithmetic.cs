using System.Linq;
#if !NETCF
using System;
using System.Reflection;
using System.Reflection.Emit;
using NorriVan.Core.Extensions;
#endif

namespace NorriVan.Core.Generic
{
#if !NETCF
    /// <summary>
    /// Provides a wrapper class for arithmetic operations on generic types.
    /// </summary>
    /// <typeparam name="LEFT">The type of the left operand.</typeparam>
    /// <typeparam name="RIGHT">The type of the right operand.</typeparam>
    /// <typeparam name="RESULT">The result type of the computation.</typeparam>
    public static class Arithmetic<LEFT, RIGHT, RESULT>
    {
        #region Static Variables
        #region Types
        /// <summary>
        /// Represents a generic operator method.
        /// </summary>
        /// <typeparam name="LEFTTYPE">The left operand type.</typeparam>
        /// <typeparam name="RIGHTTYPE">The right operand type.</typeparam>
        /// <typeparam name="RESULTTYPE">The result type.</typeparam>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>An instance of <typeparamref name="RESULTTYPE"/>.</returns>
        public delegate RESULTTYPE OperatorDelegate<LEFTTYPE, RIGHTTYPE, RESULTTYPE>(LEFTTYPE left, RIGHTTYPE right);
        #endregion

        #region Private Variables
        private static OperatorDelegate<LEFT, RIGHT, RESULT> additionDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> bitwiseAndDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> bitwiseOrDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> divisionDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> exclusiveOrDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> leftShiftDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> modulusDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> multiplicationDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> rightShiftDelegate = null;
        private static OperatorDelegate<LEFT, RIGHT, RESULT> subtractionDelegate = null;
        #endregion
        #endregion

        #region Static Properties
        /// <summary>
        /// Gets the method for an addition operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> Add
        {
            get
            {
                if (additionDelegate == null)
                {
                    additionDelegate = CreateDynamicMethod(OpCodes.Add, "op_Addition");
                }
                return additionDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a modulus operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> Modulus
        {
            get
            {
                if (modulusDelegate == null)
                {
                    modulusDelegate = CreateDynamicMethod(OpCodes.Rem, "op_Modulus");
                }
                return modulusDelegate;
            }
        }

        /// <summary>
        /// Gets the method for an exclusive or operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> ExclusiveOr
        {
            get
            {
                if (exclusiveOrDelegate == null)
                {
                    exclusiveOrDelegate = CreateDynamicMethod(OpCodes.Xor, "op_ExclusiveOr");
                }
                return exclusiveOrDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a bitwise and operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> BitwiseAnd
        {
            get
            {
                if (bitwiseAndDelegate == null)
                {
                    bitwiseAndDelegate = CreateDynamicMethod(OpCodes.And, "op_BitwiseAnd");
                }
                return bitwiseAndDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a division operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> Divide
        {
            get
            {
                if (divisionDelegate == null)
                {
                    divisionDelegate = CreateDynamicMethod(OpCodes.Div, "op_Division");
                }
                return divisionDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a multiplication operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> Multiply
        {
            get
            {
                if (multiplicationDelegate == null)
                {
                    multiplicationDelegate = CreateDynamicMethod(OpCodes.Mul, "op_Multiply");
                }
                return multiplicationDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a bitwise or operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> BitwiseOr
        {
            get
            {
                if (bitwiseOrDelegate == null)
                {
                    bitwiseOrDelegate = CreateDynamicMethod(OpCodes.Or, "op_BitwiseOr");
                }
                return bitwiseOrDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a left shift operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> LeftShift
        {
            get
            {
                if (leftShiftDelegate == null)
                {
                    leftShiftDelegate = CreateDynamicMethod(OpCodes.Shl, "op_LeftShift");
                }
                return leftShiftDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a right shift operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> RightShift
        {
            get
            {
                if (rightShiftDelegate == null)
                {
                    rightShiftDelegate = CreateDynamicMethod(OpCodes.Shr, "op_RightShift");
                }
                return rightShiftDelegate;
            }
        }

        /// <summary>
        /// Gets the method for a subtraction operator.
        /// </summary>
        /// <exception cref="System.NotSupportedException"/>
        public static OperatorDelegate<LEFT, RIGHT, RESULT> Subtract
        {
            get
            {
                if (subtractionDelegate == null)
                {
                    subtractionDelegate = CreateDynamicMethod(OpCodes.Sub, "op_Subtraction");
                }
                return subtractionDelegate;
            }
        }
        #endregion

        #region Private Static Methods
        private static OperatorDelegate<LEFT, RIGHT, RESULT> CreateDynamicMethod(OpCode opCode, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }

            Type
                leftType = typeof(LEFT),
                rightType = typeof(RIGHT),
                resultType = typeof(RESULT);

            bool leftNullable = leftType.IsNullable();
            bool rightNullable = rightType.IsNullable();
            bool resultNullable = resultType.IsNullable();
            if (leftNullable)
            {
                leftType = leftType.GetGenericType();
            }

            if (rightNullable)
            {
                rightType = rightType.GetGenericType();
            }

            if (resultNullable)
            {
                resultType = resultType.GetGenericType();
            }

            bool primitivesOnly = leftType.IsPrimitive && rightType.IsPrimitive;

            string methodName = string.Format("{0}:{1}:{2}:{3}", name, typeof(LEFT).FullName, typeof(RIGHT).FullName, typeof(RESULT).FullName);
            DynamicMethod dynamicMethod = new DynamicMethod(methodName, typeof(RESULT), new Type[] { typeof(LEFT), typeof(RIGHT) });
            ILGenerator ilGenerator = dynamicMethod.GetILGenerator();

            if (primitivesOnly)
            {
                // Load the left value, and convert it to a primitive if it's nullable.
                ilGenerator.Emit(OpCodes.Ldarg_0);
                if (leftNullable)
                {
                    ilGenerator.EmitCall(OpCodes.Call, typeof(LEFT).GetMethod("op_Explicit", BindingFlags.Static | BindingFlags.Public), null);
                }

                // A shift keeps the left operand's type and takes its count as a 32-bit int.
                bool shift = opCode == OpCodes.Shl || opCode == OpCodes.Shr;
                Helper.PrimitiveType stack = Helper.Widen(ilGenerator, Helper.GetPrimitiveFromType(leftType), shift ? Helper.PrimitiveType.B32 : Helper.GetPrimitiveFromType(rightType));

                // Load the right value and convert it to a primitve if it's nullable
                ilGenerator.Emit(OpCodes.Ldarg_1);
                if (rightNullable)
                {
                    ilGenerator.EmitCall(OpCodes.Call, typeof(RIGHT).GetMethod("op_Explicit", BindingFlags.Static | BindingFlags.Public), null);
                }
                if (shift)
                {
                    Helper.Cast(ilGenerator, Helper.GetPrimitiveFromType(rightType), Helper.PrimitiveType.B32);
                }
                else
                {
                    stack = Helper.Widen(ilGenerator, Helper.GetPrimitiveFromType(rightType), stack);
                }

                // Unsigned operands divide, take the remainder and shift right without the sign.
                if ((stack & Helper.PrimitiveType.Unsigned) == Helper.PrimitiveType.Unsigned)
                {
                    opCode = opCode == OpCodes.Div ? OpCodes.Div_Un : opCode == OpCodes.Rem ? OpCodes.Rem_Un : opCode == OpCodes.Shr ? OpCodes.Shr_Un : opCode;
                }

                ilGenerator.Emit(opCode);

                // If the result type is object, box the primitive result.
                if (typeof(RESULT) == typeof(object))
                {
                    ilGenerator.Emit(OpCodes.Box, Helper.GetTypeFromPrimitive(stack));
                }
                else if (resultNullable) // convert the primitive result to a nullable.
                {
                    ilGenerator.Emit(OpCodes.Newobj, typeof(RESULT).GetConstructor(new Type[] { resultType }));
                }
                else
                {
                    Helper.Cast(ilGenerator, stack, Helper.GetPrimitiveFromType(resultType));
                }
            }
            else
            {
                MethodInfo methodInfo = FindBestMethod(leftType, name) ?? FindBestMethod(rightType, name);
                if (methodInfo == null)
                {
                    throw new NotSupportedException();
                }

                ilGenerator.Emit(OpCodes.Ldarg_0);
                ilGenerator.Emit(OpCodes.Ldarg_1);
                ilGenerator.EmitCall(OpCodes.Call, methodInfo, null);

                if (typeof(RESULT).IsPrimitive && methodInfo.ReturnType.IsPrimitive)
                {
                    // Cast the primitive result to the desired type.
                    if (methodInfo.ReturnType != resultType)
                    {
                        Helper.Cast(ilGenerator, Helper.GetPrimitiveFromType(methodInfo.ReturnType), Helper.GetPrimitiveFromType(typeof(RESULT)));
                    }
                }
                else if (!typeof(RESULT).IsAssignableFrom(methodInfo.ReturnType))
                {
                    // Convert.ChangeType takes the result boxed and gives an object, unboxed to RESULT.
                    if (methodInfo.ReturnType.IsValueType)
                    {
                        ilGenerator.Emit(OpCodes.Box, methodInfo.ReturnType);
                    }
                    ilGenerator.Emit(OpCodes.Ldtoken, typeof(RESULT));
                    ilGenerator.EmitCall(OpCodes.Call, typeof(Type).GetMethod("GetTypeFromHandle", new Type[] { typeof(RuntimeTypeHandle) }), null);
                    ilGenerator.EmitCall(OpCodes.Call, typeof(Convert).GetMethod("ChangeType", new Type[] { typeof(object), typeof(Type) }), null);
                    ilGenerator.Emit(OpCodes.Unbox_Any, typeof(RESULT));
                }
            }

            ilGenerator.Emit(OpCodes.Ret);
            return (OperatorDelegate<LEFT, RIGHT, RESULT>)dynamicMethod.CreateDelegate(typeof(OperatorDelegate<LEFT, RIGHT, RESULT>));
        }

        private static MethodInfo FindBestMethod(Type type, string name)
        {
            if (type.IsPrimitive)
            {
                return null;
            }

            return type.GetMethods().Where(delegate(MethodInfo x)
            {
                if (x.Name == name)
                {
                    var p = x.GetParameters();
                    if (p.Length == 2 && p[0].ParameterType == typeof(LEFT) && p[1].ParameterType == typeof(RIGHT))
                    {
                        return typeof(RESULT).IsAssignableFrom(x.ReturnType) || typeof(IConvertible).IsAssignableFrom(x.ReturnType);
                    }
                }
                return false;
            }).FirstOrDefault();
        }
        #endregion

        #region Helper Class
        internal static class Helper
        {
            #region Enums
            [Flags]
            public enum PrimitiveType
            {
                None = 0,
                Unsigned = 1 << 0,
                B8 = 1 << 1,
                B16 = 1 << 2,
                B32 = 1 << 3,
                B64 = 1 << 4,
                Real = 1 << 5,
                I1 = B8,
                U1 = Unsigned | B8,
                I2 = B16,
                U2 = Unsigned | B16,
                I4 = B32,
                U4 = Unsigned | B32,
                I8 = B64,
                U8 = Unsigned | B64,
                R4 = Real | B32,
                R8 = Real | B64
            }
            #endregion

            #region Methods
            public static PrimitiveType GetPrimitiveFromType(Type type)
            {
                if (type == typeof(double))
                {
                    return PrimitiveType.R8;
                }
                if (type == typeof(float))
                {
                    return PrimitiveType.R4;
                }
                if (type == typeof(ulong))
                {
                    return PrimitiveType.U8;
                }
                if (type == typeof(long))
                {
                    return PrimitiveType.B64;
                }
                if (type == typeof(uint))
                {
                    return PrimitiveType.U4;
                }
                if (type == typeof(int))
                {
                    return PrimitiveType.B32;
                }
                if (type == typeof(short))
                {
                    return PrimitiveType.B16;
                }
                if (type == typeof(ushort))
                {
                    return PrimitiveType.U2;
                }
                if (type == typeof(byte))
                {
                    return PrimitiveType.U1;
                }
                if (type == typeof(sbyte))
                {
                    return PrimitiveType.B8;
                }

                return PrimitiveType.None;
            }

            public static Type GetTypeFromPrimitive(PrimitiveType primitiveType)
            {
                switch (primitiveType)
                {
                    case PrimitiveType.R8:
                        return typeof(double);
                    case PrimitiveType.R4:
                        return typeof(float);
                    case PrimitiveType.U8:
                        return typeof(ulong);
                    case PrimitiveType.B64:
                        return typeof(long);
                    case PrimitiveType.U4:
                        return typeof(uint);
                    case PrimitiveType.B32:
                        return typeof(int);
                    case PrimitiveType.U2:
                        return typeof(ushort);
                    case PrimitiveType.B16:
                        return typeof(short);
                    case PrimitiveType.U1:
                        return typeof(byte);
                    case PrimitiveType.B8:
                        return typeof(sbyte);
                }

                throw new ArgumentException("primitiveType");
            }

            public static PrimitiveType Widen(ILGenerator generator, PrimitiveType stack, PrimitiveType target)
            {
                if (stack < PrimitiveType.B32)
                {
                    stack = PrimitiveType.B32;
                }

                if (stack < target && stack != PrimitiveType.R4)
                {
                    switch (target)
                    {
                        case PrimitiveType.R4:
                        case PrimitiveType.R8:
                            if ((stack & PrimitiveType.Unsigned) == PrimitiveType.Unsigned)
                            {
                                generator.Emit(OpCodes.Conv_R_Un);
                            }
                            else if (stack != PrimitiveType.R4)
                            {
                                generator.Emit(OpCodes.Conv_R8);
                            }
                            else
                            {
                                break;
                            }
                            return PrimitiveType.R8;
                        case PrimitiveType.B64:
                        case PrimitiveType.U8:
                            if ((stack & PrimitiveType.Unsigned) == PrimitiveType.Unsigned)
                            {
                                generator.Emit(OpCodes.Conv_U8);
                                return PrimitiveType.U8;
                            }
                            else
                            {
                                if (stack != PrimitiveType.B64)
                                {
                                    generator.Emit(OpCodes.Conv_I8);
                                }
                                return PrimitiveType.B64;
                            }
                    }
                }

                return stack;
            }

            public static void Cast(ILGenerator generator, PrimitiveType stack, PrimitiveType target)
            {
                if (target != stack)
                {
                    switch (target)
                    {
                        case PrimitiveType.R4:
                            generator.Emit(OpCodes.Conv_R4);
                            break;
                        case PrimitiveType.R8:
                            generator.Emit(OpCodes.Conv_R8);
                            break;
                        case PrimitiveType.B8:
                            generator.Emit(OpCodes.Conv_I1);
                            break;
                        case PrimitiveType.B16:
                            generator.Emit(OpCodes.Conv_I2);
                            break;
                        case PrimitiveType.B32:
                            generator.Emit(OpCodes.Conv_I4);
                            break;
                        case PrimitiveType.B64:
                            generator.Emit(OpCodes.Conv_I8);
                            break;
                        case PrimitiveType.U1:
                            generator.Emit(OpCodes.Conv_U1);
                            break;
                        case PrimitiveType.U2:
                            generator.Emit(OpCodes.Conv_U2);
                            break;
                        case PrimitiveType.U4:
                            generator.Emit(OpCodes.Conv_U4);
                            break;
                        case PrimitiveType.U8:
                            generator.Emit(OpCodes.Conv_U8);
                            break;
                    }
                }
            }
            #endregion
        }
        #endregion
    }
#else
    public static class Arithmetic<LEFT, RIGHT, RESULT>
    {
    }
#endif
}
