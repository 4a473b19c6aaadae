/*
 * Slides and fades the settings panel's elements in or out with iTween, using objects that Start
 * looks up by name and publishes through the static mee reference. Settingsup and Settingsdown
 * rely on those lookups, so they work only after this component's Start has run.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until then, and a later instance's Start replaces it.
    /// </summary>
    public static Settings mee;
    GameObject Bribevia;
    GameObject Footerup;
    GameObject Footerdown;
    GameObject Sound;
    GameObject Setmoregames;    
    GameObject Sethome;
    GameObject Facebook;
    GameObject Title;

    void Start()
    {
        mee = this;
       
        // GameObject.Find returns null for missing or inactive objects, so each element must be
        // active in the scene when Start runs.
        Bribevia = GameObject.Find("Bribevia");
        Footerup = GameObject.Find("Footerup");
        Footerdown = GameObject.Find("Footerdown");
        Sound = GameObject.Find("Sound");
        Setmoregames = GameObject.Find("Setmoregames");
        Sethome = GameObject.Find("Sethome");
        Facebook = GameObject.Find("Facebook");
        Title = GameObject.Find("Settingstitle");
               

    }
    public void Settingsup()
    {
        // Settingsup moves things in with easeOutExpo and staggered delays from 0.05 to 3 seconds,
        // so the title and footers set off before the sound, home and Facebook controls.
        iTween.MoveTo(Bribevia, iTween.Hash("y", 0.2, "time", 0.05, "delay", 0.05, "easetype", "easeOutExpo"));
        // Bribevia fades to half opacity from 1.5 to 2.5 seconds, long after its 0.05-second move
        // has finished.
        iTween.FadeTo(Bribevia, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Footerup, iTween.Hash("y", 0.88, "time", 0.25, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Footerdown, iTween.Hash("y", 0, "time", 0.25, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Sound, iTween.Hash("x", 0.6, "time", 0.25, "delay", 1.95, "easetype", "easeOutExpo"));
        iTween.MoveTo(Setmoregames, iTween.Hash("y", 0.025, "time", 0.25, "delay", 1.85, "easetype", "easeOutExpo"));
        iTween.MoveTo(Sethome, iTween.Hash("x", 0.2, "time", 0.25, "delay", 1.95, "easetype", "easeOutExpo"));
        iTween.MoveTo(Facebook, iTween.Hash("y", 0.18, "time", 0.25, "delay", 2.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Title, iTween.Hash("y", 0.92, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        // Facebook's move ends at 2.5 seconds (2.25 + 0.25), so it fades in fully only after it
        // has settled.
        iTween.FadeTo(Facebook, iTween.Hash("alpha", 1f, "time", 0.25, "delay", 3, "easetype", "easeOutExpo"));    
    }
    /// <summary>
    /// Exit tweens use easeInExpo with shorter delays; the last to finish, the 0.5 + 0.29 moves,
    /// end at 0.79 seconds.
    /// </summary>
    public void Settingsdown()
    {
        iTween.MoveTo(Bribevia, iTween.Hash("y", -1.5, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        // Bribevia's fade, 0.3 + 0.2, ends at 0.5 seconds, just as its downward move begins.
        iTween.FadeTo(Bribevia, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.3, "easetype", "easeInExpo"));
        iTween.MoveTo(Footerup, iTween.Hash("y", 1.5, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.3, "easetype", "easeInExpo"));
        iTween.MoveTo(Sound, iTween.Hash("x", 1.29, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Setmoregames, iTween.Hash("y",-1.5, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Sethome, iTween.Hash("x", -0.68, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Facebook, iTween.Hash("y",-1.5, "time", 0.29f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Title, iTween.Hash("y", 1.5, "time", 0.25, "delay", 0.25, "easetype", "easeInExpo"));
    }
}
