// The host's scene builders: what the scene files hold, made in code. Each makes the objects that the
// scene's scripts need in their fields, named so that the commands can reach them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Scenes 0, 1, 2, 4 and 5 get builders and 3 gets none. Scenes 4 and 5 share Game, and scene 1
    /// is a single object named mode holding modeselection.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = () => Add<modeselection>("mode");
        Engine.scenes[2] = Loading;
        Engine.scenes[4] = Game;
        Engine.scenes[5] = Game;
    }

    /// <summary>
    /// Objects are Untagged unless a tag is given, and passing active false builds them hidden.
    /// </summary>
    static GameObject Obj(string name, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Names are numbered from 0, so Objs("enemy", 39) makes enemy0 to enemy38.
    /// </summary>
    static GameObject[] Objs(string name, int count, bool active = true)
    {
        return Enumerable.Range(0, count).Select(i => Obj(name + i, active)).ToArray();
    }

    /// <summary>
    /// Makes a new active object under that name holding one T, and returns the component so the
    /// builder can fill its fields.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    /// <summary>
    /// Each call makes a fresh set of ten, skin0 to skin9, so the menu, the game and the shop each
    /// hold a separate array.
    /// </summary>
    static Texture2D[] Skins()
    {
        return Enumerable.Range(0, 10).Select(i => new Texture2D { name = "skin" + i }).ToArray();
    }

    static void Menu()
    {
        guimenu menu = Add<guimenu>("menu");
        menu.Mainmenu = Obj("mainmenu");
        menu.quitMenu = Obj("quitmenu");
        menu.rateUs = Obj("rateus");
        menu.play = Add<Button>("play");
        menu.more = Add<Button>("more");
        menu.rate = Add<Button>("rate");
        menu.exit = Add<Button>("exit");
        menu.volumeBtn = Add<Button>("volume");
        // The volume button gets an Image whose sprite is the resource named on.
        menu.volumeBtn.gameObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("on");
        menu.tiger = new[] { Obj("menutiger") };
        menu.tiger[0].AddComponent<SkinnedMeshRenderer>();
        menu.tigerTexture = Skins();
        menu.btn1 = Obj("btn1");
    }

    static void Loading()
    {
        loading load = Add<loading>("loading");
        // The bar starts empty, and the tips below are nine texts, tip0 to tip8.
        load.im = Add<Image>("bar");
        load.im.fillAmount = 0;
        load.tips = Enumerable.Range(0, 9).Select(i => Add<Text>("tip" + i)).ToArray();
        load.tapbtn = Obj("tap");
        load.loadingtxt = Add<Text>("loadingtext");
        load.taptxt = Add<Text>("taptext");
    }

    static void Game()
    {
        gameplay game = Add<gameplay>("gameplay");
        game.healthCanvas = Obj("healthcanvas");
        game.Success = Obj("success");
        game.info = Obj("info");
        game.info1 = Obj("info1");
        game.Alphainfo = Obj("alphainfo");
        game.pause = Obj("pause");
        game.attackbtn = Obj("attackbtn");
        game.AllCanvases = Obj("canvases");
        game.cfpp = Obj("cfpp");
        game.totalScoreScene = Add<Text>("score");
        game.Images = Objs("target", 3);
        // The 39 enemies start hidden. Objs takes no tag, so each enemy gets its attack tag and an
        // AudioSource in the loop.
        game.Enemy = Objs("enemy", 39, false);
        foreach (GameObject enemy in game.Enemy)
        {
            enemy.tag = "attack";
            enemy.AddComponent<AudioSource>();
        }
        // There are seventeen animals and seventeen info objects, matching animal buttons 0 to 16
        // made at the end.
        game.Animals = Objs("animal", 17);
        game.Animalsinfo = Objs("animalinfo", 17);
        game.deadAnimal = Objs("deadanimal", 2);
        game.Animalsicon = Obj("animalsicon");
        game.infoCanvas = Obj("infocanvas");
        game.inappPanel = Obj("inapppanel");
        game.Leaves = Obj("leaves", false);
        game.moreGames = Obj("moregames");
        game.Map = Obj("map");
        game.HealthTimerCanvas = Obj("healthtimer");
        game.BackBtn = Obj("back");
        game.SceneCam = Obj("scenecam", true, "MainCamera");
        game.SceneCam.AddComponent<AudioSource>();
        game.InfoCam = Obj("infocam");
        game.texture = Skins();
        game.tigerPos = Obj("tigerpos").transform;
        game.tigerPos.position = new Vector3(2, 0, 2);
        game.tigermatePos = Obj("tigermatepos").transform;
        game.cave = Obj("cave");
        game.infotxt = Add<Text>("infotext");
        game.lvlimg = Add<Image>("levelbar");
        game.lvlimg.fillAmount = 0;
        game.lvltxt = Add<Text>("leveltext");

        // The player tiger is tagged Player, the tag that the food and water triggers test. It
        // carries the components that the other scripts reach through it.
        GameObject tiger = Obj("tiger", true, "Player");
        StatusC status = tiger.AddComponent<StatusC>();
        Animation tigerAnim = tiger.AddComponent<Animation>();
        game.TigerForText = new Renderer[] { tiger.AddComponent<SkinnedMeshRenderer>() };
        tiger.AddComponent<Enterwater>();
        tiger.AddComponent<bl_IconItem>();
        // Tiger[0] is the player; tiger1 is tagged Ally and the other two are plain.
        game.Tiger = new[] { tiger.transform, Obj("tiger1", true, "Ally").transform, Obj("tiger2").transform, Obj("tiger3").transform };
        eatgameplay eating = tiger.AddComponent<eatgameplay>();
        // The eat and pick buttons are separate objects, and eatgameplay holds their GameObjects,
        // not the components.
        eating.eatbtn = Add<eat>("eatbtn").gameObject;
        eating.pickbtn = Add<Pick>("pickbtn").gameObject;
        // The prey is tagged ragdol and placed 20 units along x, with a Rigidbody.
        GameObject prey = Obj("ragdoll", true, "ragdol");
        prey.AddComponent<Rigidbody>();
        prey.transform.position = new Vector3(20, 0, 0);

        // The mate sits at x 50 with an AudioSource, its love and jashn objects hidden, and a clip
        // named mating call.
        findMate mate = Add<findMate>("mate");
        mate.transform.position = new Vector3(50, 0, 0);
        mate.gameObject.AddComponent<AudioSource>();
        mate.love = Obj("love", false);
        mate.jashn = Obj("jashn", false);
        mate.attackSound = new AudioClip { name = "mating call" };
        game.TigerMate = mate.gameObject;

        HealthEnergy hud = Add<HealthEnergy>("hud");
        hud.healthSlider = Add<Image>("healthbar");
        hud.energySlider = Add<Image>("energybar");
        hud.hpText = Add<Text>("hptext");
        hud.mpText = Add<Text>("mptext");

        Add<enterINDen>("den");
        InDen den = Add<InDen>("denmenu");
        // The first is the player's Animation, then a new one added to the mate object.
        den.anim = new[] { tigerAnim, mate.gameObject.AddComponent<Animation>() };
        den.mateChild = new[] { Add<AIfriendC>("cub") };
        den.player = tiger.AddComponent<PlayerAnimationC>();
        den.pati = Obj("denpanel");
        // InDen's cfpp1 is gameplay's own cfpp object, so both fields refer to one object.
        den.cfpp1 = game.cfpp;
        Obj("water", true, "Water").AddComponent<water>();
        Add<show_eatbtn>("food");
        Add<energy>("fuel");

        idleinocent deer = Add<idleinocent>("deer");
        deer.transform.position = new Vector3(-30, 0, 0);
        deer.gameObject.AddComponent<AudioSource>();
        deer.attackSound1 = new AudioClip { name = "roar" };

        inappurchase shop = Add<inappurchase>("shop");
        shop.buyy = Obj("buypanel");
        // The shop's renderer sits on Animals[16], the last animal, and the ten shop buttons below
        // match its ten skins by Textureno.
        shop.tiger = game.Animals[16].AddComponent<SkinnedMeshRenderer>();
        shop.tigertexture = Skins();
        shop.scoretxt = Add<Text>("shopscore");
        shop.Tigerprice = Add<Text>("price");
        // animalbtn i gets Indexno i, for i from 0 to 16.
        for (int i = 0; i < 17; i++)
            Add<indexinfo>("animalbtn" + i).Indexno = i;
        for (int i = 0; i < 10; i++)
            Add<indexinfo>("shopbtn" + i).Textureno = i;
    }
}
