/*
 * Stands in for the Unity player and the scene files, which don't exist here. It builds each
 * scene's objects and components in code, as the scene file would hold them, runs their Start,
 * and turns each typed line into a button click: "MethodName [argument]" calls that public method
 * on the scene's component that has it. "show" prints the screen, "quit" ends. Art and sound are
 * blank placeholders, each named after the field and index it fills.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds one scene at a time: Load clears the object list and the parent map and rebuilds both, so
/// objects from an earlier scene are no longer reached by Find, Click or Show, though references a
/// caller already holds stay readable.
/// </summary>
public class Player
{
    /// <summary>
    /// The position in this array is the build index, so LoadScene(5) opens "Gallery"; a name or
    /// index not found here is reported as missing from the build settings and nothing loads.
    /// </summary>
    public static readonly string[] BuildScenes = { "StartScene", "Level1", "Level2", "Level3", "Level4", "Gallery" };

    /// <summary>
    /// Fill only sets public fields whose type, or array element type, is listed here; Sprite and
    /// AudioClip become bare named objects, and every other listed type gets a new GameObject added
    /// to the scene.
    /// </summary>
    static readonly Type[] Placeholders = { typeof(Sprite), typeof(AudioClip), typeof(GameObject), typeof(Animation), typeof(Image), typeof(Button) };
    /// <summary>
    /// Array lengths by field name, used by Fill unless the name ends in DefaultSprite or
    /// ButtonSprites (always 10); any other array field gets 6, so galleryImages has 12 Images and
    /// an unlisted array has 6 elements.
    /// </summary>
    static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
    {
        ["backgrounds"] = 2, ["AllItems"] = 7, ["galleryImages"] = 12, ["levelMainButtons"] = 9, ["l3MainButtons"] = 10, ["voiceOvers"] = 3, ["btnsLvl"] = 4,
    };
    /// <summary>
    /// Matched against the bare field name, so every element of an array field such as
    /// galleryImages starts inactive, not just one of them.
    /// </summary>
    static readonly string[] Inactive =
    {
        "loadingImage", "LOneobject", "LTwoobject", "LThreeobject", "LFourobject", "panelbuttons", "svebtn", "succesPanel",
        "galleryImages", "pausePanel", "resume", "detail3", "scrolllevel", "scrollevel3",
    };
    /// <summary>
    /// Turns the digit in LevelsController's level_NButton..._Panel names into the word used by
    /// GamePlayController: digit 3 gives index 2, which is "Three".
    /// </summary>
    static readonly string[] Numbers = { "One", "Two", "Three", "Four" };

    /// <summary>
    /// Every GameObject of the current scene in creation order; Find and Click search it front to
    /// back, so the first match wins.
    /// </summary>
    readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Child to parent, used only by Show for indentation; an object that is not a key here is
    /// printed at the top level.
    /// </summary>
    readonly Dictionary<GameObject, GameObject> parents = new Dictionary<GameObject, GameObject>();

    public string SceneName { get; private set; }

    public Player() { Load("StartScene"); }

    public static void Main()
    {
        var player = new Player();
        // Stops at end of input or at a line that trims to "quit"; other lines reach Click
        // untrimmed, since Click trims its own words.
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            if (line.Trim() == "show")
                Console.Write(player.Show());
            else
                player.Click(line);
        }
    }

    /// <summary>The current scene's component of that type.</summary>
    public T Find<T>() { return objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null); }

    /// <summary>Calls the method, as a button's On Click does, then lets time pass and loads the scene asked for.</summary>
    public void Click(string line)
    {
        // At most two parts, the method name and the rest, both trimmed: "SetToPanel  3 " gives
        // "SetToPanel" and "3"; a blank line gives none and is ignored.
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0)
            return;
        // DeclaredOnly keeps inherited public members such as Invoke or StartCoroutine from being
        // called by typing their names; the first component, in object order, that declares the
        // method is used.
        var target = objects.SelectMany(o => o.Components).OfType<MonoBehaviour>()
            .Select(c => (component: c, method: c.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
            .FirstOrDefault(t => t.method != null);
        if (target.method == null)
        {
            Console.WriteLine("No component in " + SceneName + " has a method " + words[0]);
            return;
        }
        var parameters = target.method.GetParameters();
        object[] arguments = null;
        try
        {
            // The word count must match the parameter count, so a lone word only calls
            // parameterless methods; the invariant culture makes "2.5" parse as a float, and "abc"
            // for an int throws FormatException, leaving arguments null.
            if (parameters.Length == words.Length - 1)
                arguments = parameters.Select(p => Convert.ChangeType(words[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        }
        catch (Exception e) when (e is FormatException || e is OverflowException) { }
        if (arguments == null)
        {
            // Names only the first parameter's type, for example "SetToPanel takes one Int32
            // argument".
            Console.WriteLine(words[0] + " takes " + (parameters.Length == 0 ? "no argument" : "one " + parameters[0].ParameterType.Name + " argument"));
            return;
        }
        Call(target.component, target.method, arguments);
        // Three seconds pass after the call, so Invokes and coroutine waits up to that long run
        // before the requested scene is built; a scene asked for by such a delayed call is loaded
        // as well.
        Time.Advance(3f);
        // Loops because a freshly loaded scene's Start may ask for another scene; Requested is
        // cleared before Load so a request made during Load is seen on the next pass.
        while (SceneManager.Requested != null)
        {
            object requested = SceneManager.Requested;
            SceneManager.Requested = null;
            // An int outside 0 to 5 gives null here, as does any other non-string, and so ends in
            // the error message.
            string name = requested is int index && index >= 0 && index < BuildScenes.Length ? BuildScenes[index] : requested as string;
            if (BuildScenes.Contains(name))
                Load(name);
            else
                Console.WriteLine("Scene '" + requested + "' couldn't be loaded because it has not been added to the build settings");
        }
    }

    /// <summary>Each active object, indented under its parent, with the sprite that each visible Image shows.</summary>
    public string Show()
    {
        var text = new StringBuilder();
        // Starts only from objects without a parent entry; children are reached through their
        // parent.
        foreach (var o in objects.Where(o => !parents.ContainsKey(o)))
            Show(o, "  ", text);
        return text.ToString();
    }

    void Show(GameObject o, string indent, StringBuilder text)
    {
        // Children are only visited from their parent, so an inactive object hides its whole
        // subtree.
        if (!o.activeSelf)
            return;
        var image = o.GetComponent<Image>();
        // overrideSprite takes precedence over sprite, as it does for a shown Image.
        var sprite = image == null ? null : image.overrideSprite ?? image.sprite;
        text.AppendLine(indent + o.name + (sprite == null ? "" : ": " + sprite.name));
        foreach (var child in objects.Where(c => parents.TryGetValue(c, out var p) && p == o))
            Show(child, indent + "  ", text);
    }

    static void Call(MonoBehaviour component, MethodInfo method, object[] arguments)
    {
        try
        {
            // An exception inside the called method arrives wrapped in TargetInvocationException;
            // printing its inner exception lets the input loop go on after a failing click.
            method.Invoke(component, arguments);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
    }

    void Load(string name)
    {
        // Drops the old scene's timed calls before its objects go, so none of them runs against
        // the new scene.
        Time.CancelPending();
        objects.Clear();
        parents.Clear();
        SceneName = name;
        var root = Add(new GameObject(name));
        var source = root.AddComponent<AudioSource>();
        // Fill runs before Start, so Start finds every listed field already set; the level scenes
        // also give the root AudioSource a 600-second clip.
        if (name == "StartScene")
        {
            Fill(root.AddComponent<MainMenuController>());
            Menu(root.AddComponent<SettingEnvoirement>());
        }
        else if (name == "Gallery")
        {
            Fill(root.AddComponent<GalleryStart>());
            Menu(root.AddComponent<SettingEnvoirement>());
        }
        else
        {
            source.clip = new AudioClip { name = "levelMusic", length = 600f };
            Level(root.AddComponent<LevelsController>(), root.AddComponent<GamePlayController>());
        }
        Console.WriteLine("== scene " + name + " ==");
        // Start methods run in the order the components were added to the root, public or not.
        foreach (var behaviour in root.Components.OfType<MonoBehaviour>())
        {
            var start = behaviour.GetType().GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (start != null)
                Call(behaviour, start, null);
        }
    }

    void Menu(SettingEnvoirement menu)
    {
        Fill(menu);
        // A clip's length only matters to PlayOneShot, where it keeps isPlaying true that many
        // seconds after the call.
        menu.music.length = 600f;
        // source2 sits on its own object in the scene, playing the same AudioClip instance that
        // Fill gave menu.music.
        menu.source2 = Add(new GameObject("source2")).AddComponent<AudioSource>();
        menu.source2.clip = menu.music;
    }

    /// <summary>One layout for the four level scenes: both scripts share the room Images and the variant arrays.</summary>
    void Level(LevelsController levels, GamePlayController play)
    {
        // play is filled first; its Image fields are then put into levels' room arrays, so both
        // scripts change the same Images, and Fill(levels) later leaves these non-null fields
        // alone.
        Fill(play);
        levels.L_One_Images = Images(play, "clock bookshelf sideTable bed cupBoard curtains wallpaper centerPiece carpet window");
        levels.L_Two_Images = Images(play, "wall floor curtain fridge cabnet sink chair table lamp");
        levels.L_Three_Images = Images(play, "wall3 floor3 curtain3 plant table3 sofa shelf carpet3 table23 lamp3");
        levels.L_Four_Images = Images(play, "wall4 window4 frame cot chair4 shelf4 cabin carpet4 toy");
        // Copies each panel array by reference: level_2ButtonFour_Panel on LevelsController gets
        // GamePlayController's level_TwoButtonFour_Panel, the same array instance.
        foreach (var field in typeof(LevelsController).GetFields())
        {
            var match = Regex.Match(field.Name, @"^level_(\d)Button(\w+)_Panel$");
            if (match.Success)
                field.SetValue(levels, typeof(GamePlayController)
                    .GetField("level_" + Numbers[int.Parse(match.Groups[1].Value) - 1] + "Button" + match.Groups[2].Value + "_Panel").GetValue(play));
        }
        levels.Panelsbtn = play.panelbuttons;
        Fill(levels);

        var rooms = new[]
        {
            (levels.LOneobject, levels.L_One_Images, levels.LevelOneDefaultSprite),
            (levels.LTwoobject, levels.L_Two_Images, levels.LevelTwoDefaultSprite),
            (levels.LThreeobject, levels.L_Three_Images, levels.LevelThreeDefaultSprite),
            (levels.LFourobject, levels.L_Four_Images, levels.LevelFourDefaultSprite),
        };
        // Each room Image takes the default sprite at its own index; the default arrays have 10
        // elements, enough for rooms of 9 or 10 Images.
        foreach (var (room, images, defaults) in rooms)
        {
            for (int i = 0; i < images.Length; i++)
                images[i].sprite = defaults[i];
            Parent(room, images);
        }
        Parent(play.Panel, play.panelbuttons);
        Parent(levels.SceneButtons, levels.levelMainButtons);
        Parent(levels.L3SceneButtons, levels.l3MainButtons);
        // Overrides the top-level placement so the level-three buttons print inside room three and
        // vanish with it when it is inactive.
        parents[levels.L3SceneButtons] = levels.LThreeobject;
    }

    static Image[] Images(GamePlayController play, string fields)
    {
        // Fields are looked up by exact name on GamePlayController, in the order given.
        return fields.Split(' ').Select(f => (Image)typeof(GamePlayController).GetField(f).GetValue(play)).ToArray();
    }

    void Parent(GameObject parent, IEnumerable<Component> children)
    {
        // A later call overwrites an earlier parent for the same object.
        foreach (var child in children)
            parents[child.gameObject] = parent;
    }

    GameObject Add(GameObject o)
    {
        objects.Add(o);
        return o;
    }

    /// <summary>Gives each empty public field of these types a placeholder named after the field (and index).</summary>
    void Fill(MonoBehaviour component)
    {
        foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            // Non-null values are kept, so fields set before Fill, as in Level, survive it.
            if (field.GetValue(component) != null || !Placeholders.Contains(type))
                continue;
            if (!field.FieldType.IsArray)
            {
                field.SetValue(component, Make(type, field.Name, field.Name));
                continue;
            }
            // levelMainButtons gets 9, LevelOneDefaultSprite gets 10, and an unlisted array such
            // as a panel array gets 6.
            int count = Regex.IsMatch(field.Name, "DefaultSprite$|ButtonSprites$") ? 10 : Counts.GetValueOrDefault(field.Name, 6);
            var array = Array.CreateInstance(type, count);
            for (int i = 0; i < count; i++)
                array.SetValue(Make(type, field.Name + "[" + i + "]", field.Name), i);
            field.SetValue(component, array);
        }
    }

    object Make(Type type, string name, string field)
    {
        if (type == typeof(Sprite))
            return new Sprite { name = name };
        if (type == typeof(AudioClip))
            return new AudioClip { name = name };
        // Every type besides Sprite and AudioClip gets its own scene object; a Button field gets
        // an object with both an Image and a Button, so its sprite shows in Show.
        var o = Add(new GameObject(name));
        o.SetActive(!Inactive.Contains(field));
        if (type == typeof(GameObject))
            return o;
        if (type == typeof(Animation))
            return o.AddComponent<Animation>();
        var image = o.AddComponent<Image>();
        return type == typeof(Image) ? image : o.AddComponent<Button>();
    }
}
