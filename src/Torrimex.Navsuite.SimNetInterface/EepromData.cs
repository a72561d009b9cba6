/*
 * Keeps a text snapshot of the native EEPROM buffer in a data file and keeps the file and the
 * native side in step. Loading either pushes the saved text into the native side or resets
 * parameters and writes a fresh file. CheckUpdates compares a new snapshot with the last one held
 * in _Buffer and rewrites the file only when they differ. _Buffer is the shared baseline, so
 * loading before polling avoids a needless first save.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    using System;
    using System.Text;
    using System.IO;
    using Torrimex.Navsuite.DataCommon;
    using Torrimex.Toolkit.DisposableBase;

    public class EepromData : DisposableBase
    {
        #region Data Members

        const string strEepromName = "SimNet.dat";

        [Disposable]
        private StringBuilder _Buffer;

        [Disposable]
        private StringBuilder _TempBuffer;

        private String _StrFilePath;

        #endregion

        #region Public Methods

        public void SaveEepromToFile()
        {
            // Clearing first makes _Buffer hold exactly the snapshot that gets written, which
            // becomes the baseline for the next check.
            _Buffer.Length = 0;
            SimNetDllImport.GetEepromBuf(_Buffer);

            // Commit it to file 
            File.WriteAllText(_StrFilePath, _Buffer.ToString());
        }

        public void LoadEepromFromFile()
        {
            if (File.Exists(_StrFilePath))
            {
                // If the eeprom file exist, then load it instead of the default start ASG
                string buffer = File.ReadAllText(_StrFilePath);

                // Format and copy it into the eeprom buffer
                SimNetDllImport.SetEepromBuf( buffer );

                // Reading the buffer back sets the baseline to what the native side holds after
                // formatting the input, so the next check sees no false change.
                _Buffer.Length = 0;
                SimNetDllImport.GetEepromBuf(_Buffer);
            }
            else
            {
                // With no file yet, reset parameters, then save so that the file exists for the
                // next load.
                SimNetDllImport.ResetParametersApp(SimNetDllImport.eResetParamsTypes.RESET_EXCL_OPERATING);
                SaveEepromToFile();
            }
        }

        public void CheckUpdates()
        {
            using ( TimeLock.Try(_Buffer) )
            {
                _TempBuffer.Length = 0;
                SimNetDllImport.GetEepromBuf(_TempBuffer);

                // Ordinal comparison. While _Buffer is still empty, any non-empty snapshot counts
                // as a change and gets saved.
                if (_TempBuffer.ToString().Equals(_Buffer.ToString()))
                {
                    return;
                }
                else
                {
                    SaveEepromToFile();
                }
            }
        }

        #endregion

        #region Constructor

        public EepromData()
        {
            _StrFilePath = Path.Combine(DataDirectoryHelper.SimNetDataPath, strEepromName);
            _Buffer = new StringBuilder( 8000 );
            _TempBuffer = new StringBuilder( 8000 );
        }

        #endregion
    }
}
