/*
 * Declares entry points in Crypto.dll for building an authentication MIC and for encrypting or
 * decrypting data, passing every buffer by reference as a fixed 100-byte struct.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteVik.Func
{
    class Func_Crypto
    {

        /// <summary>
        /// Cdecl must match how the native functions are exported, or the stack is left unbalanced
        /// after each call.
        /// </summary>
        [DllImport("Crypto.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Create_Auth_Mic(   ref  Byte100 Nonce
                                                    , int         Nonce_Len
                                                    , ref Byte100 Auth_Key
                                                    , int         Auth_Key_Len
                                                    , ref Byte100 Mic);

        [DllImport("Crypto.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Byte Encrypt(  ref Byte100 data,
                                            Byte        raw_data_len,
                                            ref Byte100 key_identifier);

        /// <summary>
        /// Decrypt returns nothing, so its result can only come back through the ref buffers.
        /// </summary>
        [DllImport("Crypto.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decrypt(  ref Byte100 data,
                                            Byte        raw_data_len,
                                            ref Byte100 key_identifier);


        public struct Byte100
        {
            /// <summary>
            /// ByValArray with SizeConst 100 marshals the array inline as exactly 100 bytes, so
            /// native code sees a fixed-size block rather than a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public byte[] data;
        }
    }
}
