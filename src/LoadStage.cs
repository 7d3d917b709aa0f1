/*
 * Keeps per-level integer flags, numbered 2 through 36, in step with PlayerPrefs under keys that
 * match the field names. Other code raises a flag by setting its static field to 1. On the next
 * Update that value is written to PlayerPrefs, and then every field is reloaded from PlayerPrefs
 * so the statics mirror what is stored. Because the fields are static, one component in a scene
 * serves every reader, and the values outlive scene loads for as long as the process runs.
 */
using UnityEngine;

[System.Serializable]
public class LoadStage : MonoBehaviour
{
    /// <summary>
    /// Each levelNgo field is a shared flag, and 1 is the only value Update saves. Any other value
    /// is replaced on the next frame by the stored one, or by 0 when the key was never written.
    /// There is no field for level 1.
    /// </summary>
    [System.NonSerialized]
    public static int level2go;

    [System.NonSerialized]
    public static int level3go;

    [System.NonSerialized]
    public static int level4go;

    [System.NonSerialized]
    public static int level5go;

    [System.NonSerialized]
    public static int level6go;

    [System.NonSerialized]
    public static int level7go;

    [System.NonSerialized]
    public static int level8go;

    [System.NonSerialized]
    public static int level9go;

    [System.NonSerialized]
    public static int level10go;

    [System.NonSerialized]
    public static int level11go;

    [System.NonSerialized]
    public static int level12go;

    [System.NonSerialized]
    public static int level13go;

    [System.NonSerialized]
    public static int level14go;

    [System.NonSerialized]
    public static int level15go;

    [System.NonSerialized]
    public static int level16go;

    [System.NonSerialized]
    public static int level17go;

    [System.NonSerialized]
    public static int level18go;

    [System.NonSerialized]
    public static int level19go;

    [System.NonSerialized]
    public static int level20go;

    [System.NonSerialized]
    public static int level21go;

    [System.NonSerialized]
    public static int level22go;

    [System.NonSerialized]
    public static int level23go;

    [System.NonSerialized]
    public static int level24go;

    [System.NonSerialized]
    public static int level25go;

    [System.NonSerialized]
    public static int level26go;

    [System.NonSerialized]
    public static int level27go;

    [System.NonSerialized]
    public static int level28go;

    [System.NonSerialized]
    public static int level29go;

    [System.NonSerialized]
    public static int level30go;

    [System.NonSerialized]
    public static int level31go;

    [System.NonSerialized]
    public static int level32go;

    [System.NonSerialized]
    public static int level33go;

    [System.NonSerialized]
    public static int level34go;

    [System.NonSerialized]
    public static int level35go;

    [System.NonSerialized]
    public static int level36go;

    /// <summary>
    /// Runs once per frame in two phases that must stay in this order: first every flag equal to 1
    /// is saved, then all flags are read back. Reading first would overwrite a freshly set 1 with
    /// the stored 0 before it could be saved, so the flag would never persist.
    /// </summary>
    public virtual void Update()
    {
        // Example: another script sets level2go = 1. This branch stores 1 under "level2go", and
        // the read-back below returns 1, so the flag stays set in later frames and sessions.
        if (level2go == 1)
        {
            // Once level2go has been stored, it reads back as 1 every frame, so this message is
            // logged on every Update from then on.
            print("SET");
            PlayerPrefs.SetInt("level2go", level2go);
        }

        // The remaining checks follow the same pattern, each field saved under the key that spells
        // its own name. A flag set to 0 is not written, so a stored 1 cannot be cleared through
        // these fields.
        if (level3go == 1)
            PlayerPrefs.SetInt("level3go", level3go);

        if (level4go == 1)
            PlayerPrefs.SetInt("level4go", level4go);

        if (level5go == 1)
            PlayerPrefs.SetInt("level5go", level5go);

        if (level6go == 1)
            PlayerPrefs.SetInt("level6go", level6go);

        if (level7go == 1)
            PlayerPrefs.SetInt("level7go", level7go);

        if (level8go == 1)
            PlayerPrefs.SetInt("level8go", level8go);

        if (level9go == 1)
            PlayerPrefs.SetInt("level9go", level9go);

        if (level10go == 1)
            PlayerPrefs.SetInt("level10go", level10go);

        if (level11go == 1)
            PlayerPrefs.SetInt("level11go", level11go);

        if (level12go == 1)
            PlayerPrefs.SetInt("level12go", level12go);

        if (level13go == 1)
            PlayerPrefs.SetInt("level13go", level13go);

        if (level14go == 1)
            PlayerPrefs.SetInt("level14go", level14go);

        if (level15go == 1)
            PlayerPrefs.SetInt("level15go", level15go);

        if (level16go == 1)
            PlayerPrefs.SetInt("level16go", level16go);

        if (level17go == 1)
            PlayerPrefs.SetInt("level17go", level17go);

        if (level18go == 1)
            PlayerPrefs.SetInt("level18go", level18go);

        if (level19go == 1)
            PlayerPrefs.SetInt("level19go", level19go);

        if (level20go == 1)
            PlayerPrefs.SetInt("level20go", level20go);

        if (level21go == 1)
            PlayerPrefs.SetInt("level21go", level21go);

        if (level22go == 1)
            PlayerPrefs.SetInt("level22go", level22go);

        if (level23go == 1)
            PlayerPrefs.SetInt("level23go", level23go);

        if (level24go == 1)
            PlayerPrefs.SetInt("level24go", level24go);

        if (level25go == 1)
            PlayerPrefs.SetInt("level25go", level25go);

        if (level26go == 1)
            PlayerPrefs.SetInt("level26go", level26go);

        if (level27go == 1)
            PlayerPrefs.SetInt("level27go", level27go);

        if (level28go == 1)
            PlayerPrefs.SetInt("level28go", level28go);

        if (level29go == 1)
            PlayerPrefs.SetInt("level29go", level29go);

        if (level30go == 1)
            PlayerPrefs.SetInt("level30go", level30go);

        if (level31go == 1)
            PlayerPrefs.SetInt("level31go", level31go);

        if (level32go == 1)
            PlayerPrefs.SetInt("level32go", level32go);

        if (level33go == 1)
            PlayerPrefs.SetInt("level33go", level33go);

        if (level34go == 1)
            PlayerPrefs.SetInt("level34go", level34go);

        if (level35go == 1)
            PlayerPrefs.SetInt("level35go", level35go);

        if (level36go == 1)
            PlayerPrefs.SetInt("level36go", level36go);

        // Reloads every flag with a default of 0, so a key that has never been written yields 0.
        // This also discards any value other than 1 set since the last frame: level5go = 2 becomes
        // the stored value, or 0.
        level2go = PlayerPrefs.GetInt("level2go", 0);
        level3go = PlayerPrefs.GetInt("level3go", 0);
        level4go = PlayerPrefs.GetInt("level4go", 0);
        level5go = PlayerPrefs.GetInt("level5go", 0);
        level6go = PlayerPrefs.GetInt("level6go", 0);
        level7go = PlayerPrefs.GetInt("level7go", 0);
        level8go = PlayerPrefs.GetInt("level8go", 0);
        level9go = PlayerPrefs.GetInt("level9go", 0);
        level10go = PlayerPrefs.GetInt("level10go", 0);
        level11go = PlayerPrefs.GetInt("level11go", 0);
        level12go = PlayerPrefs.GetInt("level12go", 0);
        level13go = PlayerPrefs.GetInt("level13go", 0);
        level14go = PlayerPrefs.GetInt("level14go", 0);
        level15go = PlayerPrefs.GetInt("level15go", 0);
        level16go = PlayerPrefs.GetInt("level16go", 0);
        level17go = PlayerPrefs.GetInt("level17go", 0);
        level18go = PlayerPrefs.GetInt("level18go", 0);
        level19go = PlayerPrefs.GetInt("level19go", 0);
        level20go = PlayerPrefs.GetInt("level20go", 0);
        level21go = PlayerPrefs.GetInt("level21go", 0);
        level22go = PlayerPrefs.GetInt("level22go", 0);
        level23go = PlayerPrefs.GetInt("level23go", 0);
        level24go = PlayerPrefs.GetInt("level24go", 0);
        level25go = PlayerPrefs.GetInt("level25go", 0);
        level26go = PlayerPrefs.GetInt("level26go", 0);
        level27go = PlayerPrefs.GetInt("level27go", 0);
        level28go = PlayerPrefs.GetInt("level28go", 0);
        level29go = PlayerPrefs.GetInt("level29go", 0);
        level30go = PlayerPrefs.GetInt("level30go", 0);
        level31go = PlayerPrefs.GetInt("level31go", 0);
        level32go = PlayerPrefs.GetInt("level32go", 0);
        level33go = PlayerPrefs.GetInt("level33go", 0);
        level34go = PlayerPrefs.GetInt("level34go", 0);
        level35go = PlayerPrefs.GetInt("level35go", 0);
        // Last flag handled. A new level needs a field, a save check above and a read here, all
        // with matching key strings, or its flag is read back as 0.
        level36go = PlayerPrefs.GetInt("level36go", 0);
    }
}
