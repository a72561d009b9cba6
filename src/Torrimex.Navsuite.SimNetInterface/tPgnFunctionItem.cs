using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    /// <summary>
    /// Because this is a value type, assigning or returning it copies every field, including the
    /// delegates and the pointer.
    /// </summary>
    public struct tPgnFunctionItem
    {
        private UInt32                  Pgn;                                 //PGN number
        private Boolean                 IsFastPacket;
        private Boolean                 Override;                            //overrides internal updates
        private Int32                   UpdatePeriod;                        //rate  package sent
        /// <summary>
        /// An IntPtr is not tracked by the garbage collector, so whatever it points to must stay
        /// alive and fixed in memory.
        /// </summary>
        private IntPtr                  pData;                               //pointer to local data store
        private PgnDecodeFnCallback     PgnDecodeFn;                         //function used to parse data
        private PgnEncodeFnCallback     PgnEncodeFn;                         //function used to pack data
        private PgnSetDataFnCallback    PgnSetDataFn;                        //function used to parse message data and send to the screen
        private PgnAckFnCallback        PgnAckFn;                            //function used for on iso ack message
    }
}
