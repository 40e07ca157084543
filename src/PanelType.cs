/// <summary>
/// Panel kinds; UIManager.GetPanel matches panels by this value.
/// </summary>
public enum PanelType { MainPanel }
