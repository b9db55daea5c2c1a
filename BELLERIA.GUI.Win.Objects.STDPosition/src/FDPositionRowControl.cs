namespace BELLERIA.GUI.Win.Objects.STDPosition {
}
