/*
 * Builds the title scene in code, as Unity's scene file and inspector would: named objects with
 * their parents, active flags and starting local positions, plus the references that
 * HelpAndCredit's fields hold. Build makes every node through Child, and every page through Page.
 * Engine.NewScene clears the previous scene first, so each call starts from nothing.
 */
using UnityEngine;
using UnityEngine.UI;

// What the title scene and the inspector give the scripts in Unity.
public static class TitleScene
{
    // Builds a new scene in the state that the Close methods put back; returns the object that carries HelpAndCredit, LINK and sound.
    public static GameObject Build()
    {
        // Clearing first lets every test build a fresh scene. DOTweenComponent then finds its old
        // object gone and makes a new one, so no tweens carry over.
        Engine.NewScene();
        RenderSettings.skybox = new Material { name = "Skybox" };
        RenderSettings.skybox.SetFloat("_Rotation", 0);
        new GameObject("Main Camera").AddComponent<RotateSkyBox>();

        var canvas = new GameObject("Canvas");
        var master = new GameObject("GameMaster");
        var help = master.AddComponent<HelpAndCredit>();
        master.AddComponent<LINK>();
        master.AddComponent<sound>();
        // OneBIGrect starts at y 1000, and the tests expect CardClose to put it back there.
        master.AddComponent<GensoGameMasterSample>().OneBIGrect = Child(canvas, "OneBIGrect", true, new Vector3(0, 1000, 0));

        help.help_image = Child(canvas, "help_image", false);
        Child(Child(help.help_image, "Old_page", false), "Text");
        Child(Child(help.help_image, "Next_page"), "Text");
        Child(help.help_image, "Home", true, new Vector3(-500, -300, 0));
        // HelpAndCredit sets the array's length. Each slot gets a blank sprite named by its index,
        // so help_0 is the first help page.
        for (int i = 0; i < help.help_sprites.Length; i++)
        {
            help.help_sprites[i] = new Sprite { name = "help_" + i }; // blank placeholder
        }
        help.help_image.AddComponent<Image>().sprite = help.help_sprites[0];

        help.credit_page = Page(canvas, "credit_page");
        help.info_page = Page(canvas, "info_page");
        help.sousa_page = Page(canvas, "sousa_page");
        help.kouryaku_page = Page(canvas, "kouryaku_page");
        help.card_page = Page(canvas, "card_page");
        help.video_image = Page(canvas, "video_image");
        help.yakuitiran_image = Page(canvas, "yakuitiran_image");
        for (int i = 0; i < help.yaku.Length; i++)
        {
            // Names count from 1 but the array from 0, so yaku[0] is yaku1. Each of these pages
            // also gets a BACK button at x 1300, beside its Home.
            help.yaku[i] = Page(canvas, "yaku" + (i + 1));
            Child(help.yaku[i], "BACK", true, new Vector3(1300, -176, 0));
        }
        help.Triangle = Child(canvas, "Triangle");
        help.Beaker = Child(canvas, "Beaker");
        return master;
    }

    private static GameObject Page(GameObject canvas, string name)
    {
        var page = Child(canvas, name, false);
        // Every page's Home starts at (1300, -300). The Open methods slide it in, and the Close
        // methods are expected to put it back here.
        Child(page, "Home", true, new Vector3(1300, -300, 0));
        return page;
    }

    private static GameObject Child(GameObject parent, string name, bool active = true, Vector3 localPosition = default)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.transform.localPosition = localPosition;
        // The flag is set after parenting. A child stays active itself but is hidden through an
        // inactive parent by activeInHierarchy, so Engine.Step runs none of its behaviours.
        child.SetActive(active);
        return child;
    }
}
