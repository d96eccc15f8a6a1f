using System.Diagnostics;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    public class GeneralLogInfos : IGeneralLogInfos
    {
        /// <summary>
        /// The file version of the pre-installer's exe, which holds this class.
        /// </summary>
        public string ProgramFileVersion()
        {
            return FileVersionInfo.GetVersionInfo(typeof(GeneralLogInfos).Assembly.Location).FileVersion;
        }
    }
}
