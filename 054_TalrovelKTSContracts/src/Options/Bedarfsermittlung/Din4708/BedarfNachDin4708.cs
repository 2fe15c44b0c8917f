/*
 * Holds three volume flows R1 to R3 and nine time spans Z1 to Z9 as plain settable properties.
 * Nothing here checks their order or how they relate.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708
{
    public class BedarfNachDin4708
    {
        public Volumenstrom R1 { get; set; }
        public Volumenstrom R2 { get; set; }
        public Volumenstrom R3 { get; set; }
        public TimeSpan Z1 { get; set; }
        public TimeSpan Z2 { get; set; }
        public TimeSpan Z3 { get; set; }
        public TimeSpan Z4 { get; set; }
        public TimeSpan Z5 { get; set; }
        public TimeSpan Z6 { get; set; }
        public TimeSpan Z7 { get; set; }
        public TimeSpan Z8 { get; set; }
        public TimeSpan Z9 { get; set; }
    }
}
