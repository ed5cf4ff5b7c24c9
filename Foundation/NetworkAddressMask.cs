/*
 * Stores an IP address as raw bytes together with an optional prefix bit count, set through
 * write-only properties.
 */
using Foundation.Extensions.Networking;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;

namespace Foundation
{
   public class NetworkAddressMask
   {
      private byte[] _addressBytes;
      private Int32? _bits;

      public IPAddress Address
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { _addressBytes = value.GetAddressBytes(); }
      }

      public Int32? Bits
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         set => _bits = value;
      }
   }
}
