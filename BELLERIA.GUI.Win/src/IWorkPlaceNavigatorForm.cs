/*
 * A navigator form tying together a workplace controller, its extender and the parent forms host,
 * all supplied through Init.
 */
namespace BELLERIA.GUI.Win
{
    public interface IWorkPlaceNavigatorForm
    {
        IWorkPlace WorkPlaceController { get; set; }
        IFormsHost ParentFormHost { get; }
        IWorkPlaceExtender WorkPlace { get; }

        void Init(IWorkPlace wp_controller, IWorkPlaceExtender workplace, IFormsHost parent_formhost);
    }
}
