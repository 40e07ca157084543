/*
 * Base for UI panels; UIManager finds a panel by its panelType.
 */
using UnityEngine;

// 界面基类
public class BasePanel : MonoBehaviour
{
    public PanelType panelType;
}
