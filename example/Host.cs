// The host's part that the engine plays in Unity: the six scenes that the scripts name, built
// with the objects they look up, and the input of typed commands, frame by frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Engine.Load and SceneManager.LoadScene look scenes up by these exact keys, case included, so
    /// hardScene differs in case from the others. playscene and hardScene share PlayScene and
    /// differ only in its flag. Assigning through the indexer lets Register run again without a
    /// duplicate-key error.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["startscene"] = StartScene;
        Engine.scenes["rulescene"] = RuleScene;
        Engine.scenes["playscene"] = () => PlayScene(false);
        Engine.scenes["hardScene"] = () => PlayScene(true);
        Engine.scenes["gameclear"] = GameClear;
        Engine.scenes["gameover"] = GameOver;
    }

    /// <summary>
    /// Each object lands in Engine.objects through the GameObject constructor in creation order,
    /// and Screen lists objects in that order.
    /// </summary>
    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// The collider is centred on the position, so Box("easy", -6, -2, 2, 1) covers x between -7
    /// and -5 and y between -2.5 and -1.5, both ends excluded.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, float height, string tag = "Untagged")
    {
        GameObject o = Make(name, x, y, tag);
        o.AddComponent<Collider2D>().size = new Vector2(width, height);
        return o;
    }

    /// <summary>
    /// Every body is a 1 by 1 box. With gravity scale 0, Engine.Step adds no downward speed, so the
    /// object moves only when its velocity or position is set.
    /// </summary>
    static GameObject Body(string name, float x, float y, string tag, float gravityScale)
    {
        GameObject o = Box(name, x, y, 1, 1, tag);
        o.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
        return o;
    }

    static void StartScene()
    {
        // Each private field gets its own new object, named by the tuple's second element, so the
        // field easy holds the Text on easyText while the box below is the object named easy. A
        // name GetField cannot find gives null, and SetValue on it throws.
        startscene menu = new GameObject("menu").AddComponent<startscene>();
        // The serialized fields are private: set as the inspector would.
        foreach ((string field, string text) in new[] { ("title", "title"), ("start", "start"), ("easy", "easyText"),
            ("hard", "hardText"), ("endless", "endlessText"), ("rule", "ruleText") })
            typeof(startscene).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(menu, new GameObject(text).AddComponent<Text>());
        // Host.Click at pixel (312, 324) maps through Camera.main.ScreenPointToRay to (-6, -2),
        // inside this box; pixel x 744, 1176 and 1608 reach hard, endless and rule the same way.
        Box("easy", -6, -2, 2, 1);
        Box("hard", -2, -2, 2, 1);
        Box("endless", 2, -2, 2, 1);
        Box("rule", 6, -2, 2, 1);
    }

    static void RuleScene()
    {
        new GameObject("rules").AddComponent<rulescene>();
        // Pixel (960, 216) maps to (0, -3), the centre of this box.
        Box("back", 0, -3, 2, 1);
    }

    static void PlayScene(bool hard)
    {
        Body("bird", -5, 0, "Player", 1).AddComponent<birdcontroll>();
        new GameObject("gageDirector").AddComponent<Stamina>();
        new GameObject("stamina").AddComponent<Image>();
        GameObject bat = Body("bat", 0, 0, hard ? "hardbat" : "bat", 0);
        GameObject hart = Body("hart", 0, 0, "hart", 0);
        hart.AddComponent<hartmove>();
        // Both are deactivated before any step runs, so their scripts get no Start or Update, and
        // Find, FindWithTag, Screen and collisions ignore them. The generators hold them as
        // prefabs, and copies made by Object.Instantiate in the stub start active.
        bat.SetActive(false);
        hart.SetActive(false);
        GameObject batGenerator = new GameObject("batGenerator");
        new GameObject("hartGenerator").AddComponent<HARTGENERATOR>().hartPrefab = hart;
        GameObject gall = Body("gall", 12, 0, "Gall", 0);
        // This replaces the 1 by 1 size Body gave, making the box 10 units tall, centred at y 0.
        gall.GetComponent<Collider2D>().size = new Vector2(1, 10);
        GameObject pointer = Make("pointer", -3.5f, 4.5f);
        // Only the scripts differ between the two variants, plus the bat's tag set above;
        // positions, sizes and the other objects are the same.
        if (hard)
        {
            bat.AddComponent<batmove_hard>();
            batGenerator.AddComponent<hardbat>().batPrefab = bat;
            gall.AddComponent<hardgall>();
            pointer.AddComponent<hardpointer>();
        }
        else
        {
            bat.AddComponent<batmove>();
            batGenerator.AddComponent<BATGENERATOR>().batPrefab = bat;
            gall.AddComponent<Gallmove>();
            pointer.AddComponent<pointermove>();
        }
        // The sea spans x from -20 to 20 and y from -6 to -5.
        Box("sea", 0, -5.5f, 40, 1, "sea");
    }

    static void GameClear()
    {
        GameObject clear = new GameObject("clear");
        clear.AddComponent<Text>();
        clear.AddComponent<cleartext>();
        new GameObject("restart").AddComponent<restart>();
    }

    static void GameOver()
    {
        GameObject over = new GameObject("over");
        over.AddComponent<Text>();
        over.AddComponent<falsetext>();
        Make("bird", 0, 3).AddComponent<falsebird>();
        new GameObject("restart").AddComponent<restart>();
    }

    /// <summary>
    /// Click takes two frames: the press is visible only during the first step and the release only
    /// during the second. A scene queued by SceneManager.LoadScene during the first step is loaded
    /// at the end of that step, so the release frame already runs in the new scene, whose scripts
    /// get Start before Update.
    /// </summary>
    public static void Click(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.buttonDown = true;
        Engine.Step();
        Input.buttonDown = false;
        Input.buttonUp = true;
        Engine.Step();
        Input.buttonUp = false;
    }

    public static void Hold(string keys, float seconds)
    {
        // Each character is parsed into KeyCode ignoring case. KeyCode has only A, D, S and W, so
        // any other letter throws, which is why Run filters keys first. Repeated letters collapse
        // in the set.
        foreach (char key in keys) Input.held.Add(Enum.Parse<KeyCode>(key.ToString(), true));
        Wait(seconds);
        // Clear releases every held key, not only the ones added here.
        Input.held.Clear();
    }

    public static void Wait(float seconds)
    {
        // Wait runs one step per 1/60 s, matching Time.deltaTime, so 0.6 s gives 36 frames.
        // Math.Round absorbs float error such as 0.2f * 60 landing just above 12, and zero or
        // negative seconds run no frame.
        for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--) Engine.Step();
    }

    /// <summary>
    /// The invariant culture makes a dot the decimal mark whatever the machine's locale. Float
    /// style allows a sign, an exponent and surrounding white space, but no thousands separator.
    /// </summary>
    static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>Plays one typed command; false when the line can't be read.</summary>
    public static bool Run(string line)
    {
        // Empty entries are dropped, so leading, trailing or repeated spaces don't matter; only
        // the space character splits, so a tab stays inside a word.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Command words must be lowercase, but key letters are not case-sensitive: hold wd 0.5
        // passes because WD is checked against WASD. A wrong word count, word or number falls
        // through to false without playing any frame.
        if (w.Length == 3 && w[0] == "click" && Number(w[1], out float x) && Number(w[2], out float y)) Click(x, y);
        else if (w.Length == 3 && w[0] == "hold" && w[1].ToUpperInvariant().All("WASD".Contains) && Number(w[2], out float s)) Hold(w[1], s);
        else if (w.Length == 2 && w[0] == "wait" && Number(w[1], out s)) Wait(s);
        else return false;
        return true;
    }

    /// <summary>The loaded scene's name, then each active object: name, position, and a Text's or an Image's state.</summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder($"scene {Engine.scene}\n");
        // Only active objects appear, so the template bat and hart never show while the copies
        // made from them do. Positions and colours are printed in the invariant culture with two
        // decimals.
        foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
        {
            Vector3 p = o.transform.position;
            screen.Append(FormattableString.Invariant($"  {o.name} ({p.x:0.00}, {p.y:0.00})"));
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                Color c = text.color;
                screen.Append(FormattableString.Invariant($" text {(text.enabled ? "shown" : "hidden")} colour {c.r:0.00} {c.g:0.00} {c.b:0.00} {c.a:0.00}"));
            }
            Image image = o.GetComponent<Image>();
            if (image != null) screen.Append(FormattableString.Invariant($" fill {image.fillAmount:0.00}"));
            screen.Append('\n');
        }
        return screen.ToString();
    }
}
