/*
 * Names four development platforms with fixed numeric values 0 to 3.
 */
namespace BELLERIA.BLL.Objects.FDCodeSample {
    
    public enum enumDevelopmentBase
        {
            VB6 = 0,
            DOTNET = 1,
            JAVA = 2,
            OTHER = 3,
        }
}
