namespace BELLERIA.BLL.Objects.FDGenerationPack {
  // The generators of a pack (FDGenGenerators.Generator): the field reads its items from the enumeration
  // FDGenerator of the database; no value is named in the code.
  public enum enumFDGenerator {
  };
}
