// The scenes of the game, built in code from the game's own classes and wired as the editor would
// have saved them. Art is a blank placeholder sprite.
using Assets.Scripts.Common;
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using Assets.Scripts.General;
using Assets.Scripts.LevelsScreenUtils;
using Assets.Scripts.OptionsScreenUtils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Builds each scene's objects in code when Host runs the builder registered under that scene's
    /// name.
    /// </summary>
    static class Scenes
    {
        /// <summary>
        /// One sprite is shared by every renderer and image, so every picture in the game is the
        /// same blank sprite.
        /// </summary>
        private static readonly Sprite Blank = new Sprite { name = "blank" };
        private static readonly Color Grey = new Color(0.5f, 0.5f, 0.5f);

        public static void Register()
        {
            // Init and LevelSelect are registered by name. Each level is registered under its Guid
            // string, and all levels use the same Level builder; GameManager.Awake parses that
            // name back into the level's Guid.
            Host.RegisterScene("Init", Init);
            Host.RegisterScene("LevelSelect", LevelSelect);
            // Reading LevelSequence here parses the LevelsData resource, on its first use.
            foreach (var level in CachedLevelsData.Instance.LevelsData.LevelSequence)
                Host.RegisterScene(level.ToString(), Level);
        }

        /// <summary>
        /// LevelTransitionManager and MessageBoxLauncher call DontDestroyOnLoad in their Awake, so
        /// these objects and their children outlive the Init scene.
        /// </summary>
        private static void Init()
        {
            Camera();
            Make("StartupManager").AddComponent<StartupManager>();

            var transitionManager = Make("LevelTransitionManager").AddComponent<LevelTransitionManager>();
            // The black cover is an inactive child of the manager, so it is kept across loads
            // along with it.
            var cover = Make("LevelTransitioner", transitionManager.gameObject, false);
            cover.AddComponent<Image>().color = Color.black;
            var transitioner = transitionManager.LevelTransitioner = cover.AddComponent<LevelTransitioner>();
            transitioner.CanvasGroup = cover.AddComponent<CanvasGroup>();
            transitioner.LevelText = Label(cover, "LevelText");
            transitioner.TextCanvasGroup = transitioner.LevelText.gameObject.AddComponent<CanvasGroup>();

            var messageBox = Make("MessageBox").AddComponent<MessageBoxLauncher>();
            // The panel starts inactive; Show activates it and Close hides it again.
            messageBox.Panel = Make("Panel", messageBox.gameObject, false);
            messageBox.MessageText = Label(messageBox.Panel, "Message");
            // Both buttons share one parent, so Show's SetAsFirstSibling can reorder them.
            var buttons = Make("Buttons", messageBox.Panel);
            messageBox.PositiveButton = Button(buttons, "Positive");
            messageBox.PositiveButtonText = Label(messageBox.PositiveButton.gameObject, "Label");
            messageBox.NegativeButton = Button(buttons, "Negative");
            messageBox.NegativeButtonText = Label(messageBox.NegativeButton.gameObject, "Label");
        }

        /// <summary>
        /// The same menus that a level uses, but with the levels screen and backdrop open from the
        /// start.
        /// </summary>
        private static void LevelSelect()
        {
            Camera();
            Menus(Make("Canvas"), true);
        }

        /// <summary>
        /// Every level scene gets this same layout: a saw blade, two circles, the nav bar, retry
        /// and game-over UI, and the closed menus.
        /// </summary>
        private static void Level()
        {
            Camera();
            Make("Background").AddComponent<SpriteRenderer>().sprite = Blank;

            var gameManager = Make("GameManager");
            gameManager.tag = GlobalConstants.GameManagerTag;
            // PressDetector is added before GameManager, which satisfies its RequireComponent and
            // gives GameManager.Awake a detector to subscribe to.
            gameManager.AddComponent<PressDetector>();
            gameManager.AddComponent<GameManager>();

            var borders = Make("VisualBorders").AddComponent<VisualBorderManager>();
            borders.VisualBorderPrefab = Host.Prefab(Make("Border").AddComponent<SpriteRenderer>());
            borders.VisualBorderPrefab.sprite = Blank;

            var sawBlade = Make("SawBlade").AddComponent<SawBlade>();
            sawBlade.gameObject.AddComponent<SpriteRenderer>().sprite = Blank;
            // The hit command triggers this first active SawBlade object against the named circle.
            sawBlade.gameObject.AddComponent<Collider2D>();
            sawBlade.InnerRotor = Make("InnerRotor", sawBlade.gameObject);
            sawBlade.Fragmentation = Host.Prefab(Make("Fragmentation").AddComponent<ParticleSystem>());
            // GameManager counts the objects tagged Circle in Start, which gives 2 here; losing
            // either one ends the level as lost.
            Circle("Circle1", new Vector3(-1.5f, 2));
            Circle("Circle2", new Vector3(1.5f, -2));

            var canvas = Make("Canvas");
            var navBar = Make("GameNavBar", canvas);
            var navContent = Make("Content", navBar);
            navBar.AddComponent<UIToggler>().Content = navContent.AddComponent<CanvasGroup>();
            var gameNavBar = navBar.AddComponent<GameNavBar>();
            gameNavBar.LevelIndexText = Label(navContent, "LevelIndex");
            gameNavBar.OptionsButton = Button(navContent, "Options");

            var retry = Make("RetryButton", canvas);
            var retryContent = Make("Content", retry);
            retry.AddComponent<UIToggler>().Content = retryContent.AddComponent<CanvasGroup>();
            retry.AddComponent<RetryButtonManager>();
            Button(retryContent, "Restart");

            var gameOver = Make("GameOverPanel", canvas).AddComponent<GameOverPanel>();
            gameOver.WinColor = new Color(0.3f, 0.8f, 0.4f);
            gameOver.LoseColor = new Color(0.9f, 0.3f, 0.3f);
            // The panel starts inactive at 500 by 300. Its Status text, the three buttons and the
            // win and lose colours are all assigned to GameOverPanel.
            gameOver.Panel = Make("Panel", gameOver.gameObject, false);
            gameOver.Panel.AddComponent<Image>();
            ((RectTransform)gameOver.Panel.transform).sizeDelta = new Vector2(500, 300);
            gameOver.StatusText = Label(gameOver.Panel, "Status");
            gameOver.RetryButton = Button(gameOver.Panel, "Retry");
            gameOver.ShareButton = Button(gameOver.Panel, "Share");
            gameOver.NextLevelButton = Button(gameOver.Panel, "Next");

            // The levels screen starts closed in a level. The nav bar gets the options screen and
            // shares that screen's ScreenManager.
            gameNavBar.OptionsScreen = Menus(canvas, false);
            gameNavBar.ScreenManager = gameNavBar.OptionsScreen.ScreenManager;
        }

        /// <summary>The options and levels screens with their backdrop and ScreenManager.</summary>
        private static OptionsScreen Menus(GameObject canvas, bool levelsOpen)
        {
            var background = Make("MenuBackground", canvas, levelsOpen);
            background.AddComponent<Image>().sprite = Blank;
            var screenManager = Make("ScreenManager", canvas).AddComponent<ScreenManager>();
            var options = Make("OptionsScreen", canvas, false).AddComponent<OptionsScreen>();
            var levels = Make("LevelsScreen", canvas, levelsOpen).AddComponent<LevelsGameScreen>();
            // Both screens share one ScreenManager and one backdrop. Each screen also holds a
            // reference to the other, for moving back and forth.
            options.ScreenManager = levels.ScreenManager = screenManager;
            options.Background = levels.Background = background;
            options.LevelsGameScreen = levels;
            levels.OptionsScreen = options.gameObject;
            if (levelsOpen)
                screenManager.InitiallyOpen = levels.gameObject;

            var panel = options.gameObject;
            // Music and Sound also get toggle components, which are given a grey InactiveColor.
            Button(panel, "Music", options.ToggleMusic).gameObject.AddComponent<MusicToggleButton>().InactiveColor = Grey;
            Button(panel, "Sound", options.ToggleSound).gameObject.AddComponent<SFXToggleButton>().InactiveColor = Grey;
            Button(panel, "Facebook", options.LaunchFacebookPage);
            Button(panel, "Rate", options.LaunchRate);
            Button(panel, "Twitter", options.LaunchTwitter);
            Button(panel, "Email", options.LaunchSupportEmail);
            Button(panel, "Developer", options.LaunchMivoNix);
            Button(panel, "Levels", options.LaunchLevelsScreen);
            Button(panel, "Back", options.Back);

            var grid = Make("Grid", levels.gameObject);
            // The grid gets the LevelButton template to create its level buttons from.
            grid.AddComponent<LevelsButtonPanel>().LevelButtonPrefab = LevelButtonPrefab();
            grid.AddComponent<LevelsButtonProcessor>();
            Button(levels.gameObject, "Back", levels.Back);
            return options;
        }

        /// <summary>
        /// The template button has no parent. It holds an Image as Background, a Lock image, a
        /// Number label and two named sprites for the empty and filled states.
        /// </summary>
        private static LevelButton LevelButtonPrefab()
        {
            var button = Button(null, "LevelButton").gameObject.AddComponent<LevelButton>();
            button.Background = button.GetComponent<Image>();
            button.LockImage = Make("Lock", button.gameObject).AddComponent<Image>();
            button.NumberText = Label(button.gameObject, "Number");
            button.EmptyBackground = new Sprite { name = "empty" };
            button.FilledBackground = new Sprite { name = "filled" };
            return Host.Prefab(button);
        }

        private static void Camera()
        {
            var camera = Make("Main Camera");
            // The MainCamera tag is what makes Camera.main find this camera, which
            // GlobalConstants.ScreenAreaInUnits reads.
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>().backgroundColor = new Color(0.2f, 0.3f, 0.5f);
        }

        private static void Circle(string name, Vector3 position)
        {
            var circle = Make(name);
            circle.tag = "Circle";
            circle.transform.position = position;
            circle.AddComponent<SpriteRenderer>().sprite = Blank;
            circle.AddComponent<Collider2D>();
        }

        /// <summary>
        /// A null parent leaves the object at the root. Passing active false creates it inactive,
        /// for panels that are shown later.
        /// </summary>
        private static GameObject Make(string name, GameObject parent = null, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null)
                go.transform.SetParent(parent.transform);
            go.SetActive(active);
            return go;
        }

        private static Text Label(GameObject parent, string name)
        {
            return Make(name, parent).AddComponent<Text>();
        }

        /// <summary>
        /// Program's click command finds buttons by object name, so the names given here are the
        /// words that click accepts. The listener is optional.
        /// </summary>
        private static Button Button(GameObject parent, string name, UnityAction onClick = null)
        {
            var button = Make(name, parent);
            button.AddComponent<Image>().sprite = Blank;
            var component = button.AddComponent<Button>();
            if (onClick != null)
                component.onClick.AddListener(onClick);
            return component;
        }
    }
}
