namespace BELLERIA.BLL.Objects.GENPACKAGE
{
    /// <summary>
    /// Тип платформы генератора (GENERATOR_TARGET.TargetType); its values are the rows of the
    /// enumeration "TargetType" (EnumeratorToDataTable), the code names none of them.
    /// </summary>
    public enum enumTargetType
    {
    }

    /// <summary>
    /// Вариант генератора (GENERATOR_TARGET.GeneratorStyle); its values are the rows of the
    /// enumeration "GeneratorStyle".
    /// </summary>
    public enum enumGeneratorStyle
    {
    }
}
