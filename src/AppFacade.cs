using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the view models shared between panels by name (m_modelMap["HeroDetailModel"]).
/// </summary>
public class AppFacade
{
    private static AppFacade _instance;

    public static AppFacade Instance
    {
        get
        {
            if (_instance == null) _instance = new AppFacade();
            return _instance;
        }
    }

    public Dictionary<string, object> m_modelMap = new Dictionary<string, object>();

    public void StartUp()
    {
        m_modelMap.Clear();
    }

    /// <summary>
    /// No command is registered anywhere in the code, so a command message finds no handler.
    /// </summary>
    public void SendMessageCommand(string name, object[] args)
    {
        Debug.Log("AppFacade: no command registered for " + name);
    }
}
