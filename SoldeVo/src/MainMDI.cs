using System.ComponentModel;
using BELLERIA.GUI.Win;

namespace SoldeVo
{
    /// <summary>
    /// Main window of SoldeVo: ZalveVel's host window (login, dock panel, journal and document
    /// windows) set going with SoldeVo's own WorkPlace. The menu captions WorkPlace applies come
    /// from this class's resources.
    /// </summary>
    public class MainMDI : ZalveVel.MainMDI
    {
        public MainMDI()
        {
            new ComponentResourceManager(typeof(MainMDI)).ApplyResources(this, "$this");
        }

        protected override IWorkPlaceExtender CreateWorkPlace()
        {
            return new WorkPlace();
        }
    }
}
