/*
 * Enumerates publish kinds, numbered from one upward.
 */
using UDPSocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Crestron.SimplSharp;

namespace WelnoVan
{
    enum FenlanixPublishType
    {
      /// <summary>
      /// Starting at 1 makes Mcr 2, Sldw 3 and Lantalia2 4, so zero names no member.
      /// </summary>
      Chg4N = 1,
      Mcr,
      Sldw,
      Lantalia2
    }
}
