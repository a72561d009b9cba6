/*
 * Exposes one shared instance that forwards channel-ID lookups to a single static mapper manager,
 * which is built once, on first use of this type.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public class SimNetChannelMapper
    {
        private static SimNetVariableMapperManager _Manager;

        private static SimNetChannelMapper _Instance;
        public static SimNetChannelMapper Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// If building the manager throws, every later use of this type throws as well.
        /// </summary>
        static SimNetChannelMapper()
        {
            _Instance = new SimNetChannelMapper();
            _Manager = new SimNetVariableMapperManager();
        }
        
        public SimVarNumMultyInstance GetSimVarNumMultyInstance(string channelID)
        {
            return _Manager.Match(channelID);
        }
    }
}
