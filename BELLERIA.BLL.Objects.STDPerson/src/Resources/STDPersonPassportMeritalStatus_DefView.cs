namespace BELLERIA.BLL.Objects.STDPerson.Resources
{
    /// <summary>
    /// The resource set STDPersonPassportMeritalStatus_DefView: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class STDPersonPassportMeritalStatus_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonPassportMeritalStatus_DefView", typeof(STDPersonPassportMeritalStatus_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
