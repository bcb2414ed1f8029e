/*
 * Downloads a list of app entries from a web service when the component wakes, parses the "Data"
 * array of the JSON reply into one string dictionary per app, and exposes them through a static
 * instance. Awake sets that instance and starts the download coroutine, and results fill in only
 * after the download finishes, so callers may find the lists empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class LoadMoreApps : MonoBehaviour
{

    static LoadMoreApps loadMoreAppInstance;
    Dictionary<string, Dictionary<string, string>> appDataDictionary = new Dictionary<string, Dictionary<string, string>>();
    List<string> appNames = new List<string>();


    // Use this for initialization
    void Awake()
    {
        // Each Awake overwrites the static instance, so the last object to wake is the one other
        // code reaches.
        loadMoreAppInstance = this;
        string appListE1 = "http://moreapps.example/rest_api/get_more_apps?AppID=3";
        StartCoroutine(LoadWebServiceData(appListE1));
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    private void ExtrackToJSON(string json)
    {
        

        JSONObject j = new JSONObject(json, -2, false, false);
        // Strips the surrounding quotes that string values keep when converted back to text.
        char[] trimmParam = { '"' };

        foreach (JSONObject obj in j.GetField("Data").list)
        {
            List<string> keys = obj.keys;
            Dictionary<string, string> tempDictionary = new Dictionary<string, string>();

            foreach (string key in keys)
            {
                tempDictionary.Add(key.Trim(trimmParam), obj.GetField(key).ToString().Trim(trimmParam));
            }

            string name = obj.GetField("AppName").ToString().Trim(trimmParam);
            // Add throws if two entries share an AppName, which stops the remaining entries from
            // loading.
            appDataDictionary.Add(name, tempDictionary);
            appNames.Add(name);
        }
    }

    IEnumerator LoadWebServiceData(string url)
    {
        WWW webclient = new WWW(url);
        yield return webclient;
        // Runs once the download finishes; until then, and after a failed download, both lists
        // stay empty.
        if (string.IsNullOrEmpty(webclient.error))
        {
            ExtrackToJSON(webclient.text);
        }


    }

    public static LoadMoreApps GetLoadMoreAppInstance
    {
        get { return loadMoreAppInstance; }
    }

    public Dictionary<string, Dictionary<string, string>> GetAppList
    {
        get { return appDataDictionary; }
    }

    public List<string> GetAppNames
    {
        get { return appNames; }
    }
}
