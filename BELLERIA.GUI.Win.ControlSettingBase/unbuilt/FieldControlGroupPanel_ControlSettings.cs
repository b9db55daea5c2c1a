/*
 * Group panel settings with no members beyond the base ControlSettings.
 */
namespace BELLERIA.GUI.Win.Fields
{
    public class FieldControlGroupPanel_ControlSettings : ControlSettings
    {
    }
}
