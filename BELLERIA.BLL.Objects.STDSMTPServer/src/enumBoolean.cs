namespace BELLERIA.BLL.Objects.STDSMTPServer {
  //Объект Булево
  public enum enumBoolean {
    /// <summary>
    /// Yes is stored as -1, not 1, so compare by name.
    /// </summary>
    No = 0,  //Нет 
    Yes = -1  //Да
  };
}
