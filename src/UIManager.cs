/*
 * A singleton panel list; GetPanel returns the first panel whose panelType matches, or null when
 * none does.
 */
using System.Collections.Generic;
using UnityEngine;

// 界面管理
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;
    public List<BasePanel> panels = new List<BasePanel>();

    private void Awake()
    {
        Instance = this;
    }

    public BasePanel GetPanel(PanelType panelType)
    {
        return panels.Find(p => p.panelType == panelType);
    }
}
