namespace BELLERIA.BLL.Objects.FDGenerationPack {
  //Объект Булево
  public enum enumBoolean {
    No = 0,  //Нет 
    Yes = -1  //Да
  };
}
