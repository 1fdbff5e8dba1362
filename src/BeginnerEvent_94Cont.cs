/*
 * Registers the panel as the static instance on Awake and fills its Beginner_Event94_1 text from
 * the language table for the current language; Close destroys the whole panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeginnerEvent_94Cont : MonoBehaviour
{
    public static BeginnerEvent_94Cont instance;
   

    private void Awake()
    {
        instance = this;
        // Throws if that child or that language key is missing.
        this.transform.Find("Beginner_Event94_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Beginner_Event94_1"][MyData.LanguageID];
        this.transform.Find("Beginner_Event94_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Beginner_Event94_1"][MyData.LanguageID];
        this.transform.Find("Beginner_Event94_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Beginner_Event94_1"][MyData.LanguageID];
        this.transform.Find("Beginner_Event94_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Beginner_Event94_1"][MyData.LanguageID];
        
    }

    public void Close()
    {
        Destroy(this.gameObject);
    }

    
}
