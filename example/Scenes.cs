/*
 * Builds, object by object in code, every scene and prefab the game loads by name, and registers
 * each builder with EngineHost under its scene name or resource path. Scene builders create a
 * context view first and then hang canvases and components under it; resource builders return a
 * root GameObject, or a ScriptableObject for the endless feature. Parts are wired into components
 * with EngineHost.SetSerialized by field name; for AnimatedText, the names "text" and "showEffect"
 * match its serialized fields. Every dialog starts from dialog<D>, which makes a root holding the
 * view and a "Frame" child holding DialogBase; the other dialog builders extend it by finding
 * "Frame". Some prefabs refer to others by path; for example, the dice bag points at
 * "UI/DiceBagItem".
 */
using Belvalio;
using Dicemonsters;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The scenes and prefabs, each built as its scene or prefab file would hold it; art is a
    /// blank placeholder.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Program.Start calls this after EngineHost.Reset and before loading Program.FirstScene,
        /// so the first scene's builder exists when it is asked for. Scenes are registered as
        /// methods that build into the opened scene, and resources as functions that return what
        /// they built. The lambdas bind fixed texts to the shared dialog builders.
        /// </summary>
        public static void Register()
        {
            // AppResumeController restarts by loading its own FirstScene constant, which holds the
            // same string as Program.FirstScene.
            EngineHost.RegisterScene(Program.FirstScene, meta);
            EngineHost.RegisterScene("LoadingScreen", loadingScreen);
            EngineHost.RegisterScene("Level", level);
            EngineHost.RegisterResource("Features/EndlessLevelFeature", endlessLevelFeature);
            EngineHost.RegisterResource("Dialogs/EndlessLevelWinDialog", () => levelEndDialog<EndlessLevelWinDialog>("EndlessLevelWinDialog", "You won", "Exit"));
            EngineHost.RegisterResource("Dialogs/EndlessLevelFailDialog", () => levelEndDialog<EndlessLevelFailDialog>("EndlessLevelFailDialog", "You lost", "Exit"));
            EngineHost.RegisterResource("Dialogs/RateDialog", () => dialog<RateDialog>("RateDialog", "Rate us", "Enjoying the game? Rate it in the store.", "Rate"));
            EngineHost.RegisterResource("Dialogs/ForceUpdateDialog", () => dialog<ForceUpdateDialog>("ForceUpdateDialog", "Update", "A new version is out. Update to keep playing.", "Update"));
            EngineHost.RegisterResource("Dialogs/FirstPurchaseDialog", () => dialog<FirstPurchaseDialog>("FirstPurchaseDialog", "Special offer", "Your first purchase comes with a bonus.", "Buy"));
            EngineHost.RegisterResource("Dialogs/DiceBagInfoDialog", diceBagInfoDialog);
            EngineHost.RegisterResource("Dialogs/MissingResourcesDialog", missingResourcesDialog);
            EngineHost.RegisterResource("Dialogs/WelcomeBonusDialog", welcomeBonusDialog);
            EngineHost.RegisterResource("Dialogs/WelcomeMessageDialog", welcomeMessageDialog);
            EngineHost.RegisterResource("Dialogs/RewardDialog", rewardDialog);
            EngineHost.RegisterResource("Dialogs/EnergyRefillDialog", energyRefillDialog);
            EngineHost.RegisterResource("Dialogs/CheatDialog", cheatDialog);
            // The dice bag's diceItemPrefab handle points at this path.
            EngineHost.RegisterResource("UI/DiceBagItem", diceBagItem);
            // Built without a parent, as a root object. The dice bag item's upgradeInfoPrefab
            // handle refers to this path.
            EngineHost.RegisterResource("UI/DiceLevelUpNotification", () => child(null, "DiceLevelUpNotification").AddComponent<DiceLevelUpNotification>().gameObject);
            foreach (var name in new[] { "Warrior", "Knight", "Wizard", "Witch", "Rogue", "Gambler", "Peasant" })
            {
                // A foreach variable is fresh on each iteration, so each lambda keeps its own
                // name: "Dice/Knight" builds a die named Knight.
                EngineHost.RegisterResource("Dice/" + name, () => die(name));
            }
        }

        /// <summary>The first scene: the game's context view, then the meta screen's canvas.</summary>
        private static void meta()
        {
            // MainContextView gets its hudCamera, metaUICanvas and dialogLayer fields from the
            // parts built below.
            var context = new GameObject("MetaContext").AddComponent<MainContextView>();
            var camera = new GameObject("HudCamera");
            camera.AddComponent<Camera>();
            // The camera object carries both a Camera and the HudCamera, and the HudCamera goes
            // into the context's hudCamera field.
            EngineHost.SetSerialized(context, "hudCamera", camera.AddComponent<HudCamera>());
            var canvas = Scenes.canvas("MetaUICanvas");
            canvas.AddComponent<CanvasGroup>();
            // MetaUICanvas sits on the same object as the canvas and its CanvasGroup. It receives
            // the resource bar's container below.
            var metaCanvas = canvas.AddComponent<MetaUICanvas>();
            EngineHost.SetSerialized(context, "metaUICanvas", metaCanvas);
            EngineHost.SetSerialized(metaCanvas, "resourceContainerGroup", resourceBar(canvas));
            diceBag(canvas);
            text(canvas, "OptionsButton", "Options").gameObject.AddComponent<OptionsButton>();
            var endless = text(canvas, "EndlessLevelButton", "Endless").gameObject;
            // The Endless button's object holds its Text, the EndlessLevelButton, a Button wired
            // into it, and a ButtonSound whose onClick clip is named "Click". The energy cost text
            // is a child of this object.
            EngineHost.SetSerialized(endless.AddComponent<EndlessLevelButton>(), "button", endless.AddComponent<Button>());
            EngineHost.SetSerialized(endless.AddComponent<fertilizer.ui.ButtonSound>(), "onClick", new AudioClip { name = "Click" });
            var cost = text(endless, "EnergyCost", "");
            EngineHost.SetSerialized(cost.gameObject.AddComponent<EnergyCostPopulator>(), "costText", cost);
            // The meter's strengthFillImage is an Image on its "Fill" child.
            var meter = child(canvas, "StrengthMeter").AddComponent<PrelevelStrengthMeter>();
            EngineHost.SetSerialized(meter, "strengthFillImage", child(meter.gameObject, "Fill").AddComponent<Image>());
            // The title text starts empty. The TextLocalizer on it gets the key "DiceBagTitle" and
            // the FirstUpper mode.
            var title = text(canvas, "DiceBagTitle", "").gameObject.AddComponent<TextLocalizer>();
            EngineHost.SetSerialized(title, "key", "DiceBagTitle");
            EngineHost.SetSerialized(title, "textMode", TextLocalizer.Mode.FirstUpper);
            child(canvas, "BackgroundDimming").AddComponent<BackgroundDimming>();
            // "Dialogs" is created last, so it is the canvas's last child when the scene is done.
            EngineHost.SetSerialized(context, "dialogLayer", child(canvas, "Dialogs").transform);
        }

        /// <summary>The resource bar: basic, rare, gold and diamonds, each drawing its particles in.</summary>
        private static ResourceContainer resourceBar(GameObject canvas)
        {
            var bar = child(canvas, "ResourceBar");
            var container = bar.AddComponent<ResourceContainer>();
            // Five items are built, but only four go into the container. Energy gets
            // EnergyParticles instead of SingleResource and stays out of it.
            foreach (var name in new[] { "Basic", "Rare", "Gold", "Diamond", "Energy" })
            {
                var item = child(bar, name);
                var resource = name == "Energy" ? item.AddComponent<EnergyParticles>() : item.AddComponent<SingleResource>();
                EngineHost.SetSerialized(resource, "amountText", text(item, "Amount", "0"));
                var attractor = item.AddComponent<fertilizer.unity.ParticleAttractor>();
                // Every item's attractor gets the same values: acceleration 1.05, turn speed 20
                // and catch distance 20.
                EngineHost.SetSerialized(attractor, "acceleration", 1.05f);
                EngineHost.SetSerialized(attractor, "turnSpeed", 20f);
                EngineHost.SetSerialized(attractor, "catchDistance", 20f);
                EngineHost.SetSerialized(resource, "particleAttractor", attractor);
                var particles = child(item, "Particles").AddComponent<ParticleSystem>();
                // Each item's particle system starts with speed 300.
                particles.startSpeed = 300;
                EngineHost.SetSerialized(resource, "particles", particles);
                if (name != "Energy")
                {
                    // The container field is the lower-cased item name, except for Diamond:
                    // "Basic" goes to basic, "Gold" to gold, and "Diamond" to diamonds.
                    EngineHost.SetSerialized(container, name == "Diamond" ? "diamonds" : name.ToLower(), resource);
                }
            }
            // The caller stores this container in MetaUICanvas's resourceContainerGroup.
            return container;
        }

        /// <summary>The loading screen: its canvas under the view that joins the running context.</summary>
        private static void loadingScreen()
        {
            // SubSceneContextView is the scene's root. The canvas is parented with
            // worldPositionStays false, so it keeps its own local values under it.
            var context = new GameObject("LoadingScreenContext").AddComponent<SubSceneContextView>();
            var canvas = Scenes.canvas("LoadingCanvas");
            canvas.transform.SetParent(context.transform, false);
            // The LoadingScreen component sits on the same object as its "Loading..." text.
            text(canvas, "LoadingScreen", "Loading...").gameObject.AddComponent<LoadingScreen>();
        }

        /// <summary>
        /// A level: its context view, and under it the canvas with the health bar, skill charges,
        /// locks and score, the place of the dice and the graveyard of the beaten monsters.
        /// </summary>
        private static void level()
        {
            // The LevelContextView receives the health bar, skill charge indicators, locks view,
            // dice position, graveyard and dialog layer built below.
            var context = new GameObject("LevelContext").AddComponent<LevelContextView>();
            var canvas = Scenes.canvas("LevelUICanvas");
            canvas.transform.SetParent(context.transform, false);
            var health = child(canvas, "HealthBar");
            var healthBar = health.AddComponent<HealthBar>();
            EngineHost.SetSerialized(healthBar, "text", text(health, "Health", ""));
            EngineHost.SetSerialized(context, "healthBar", healthBar);
            var charges = child(canvas, "SkillCharges");
            var indicators = charges.AddComponent<SkillChargeIndicators>();
            foreach (var type in new[] { "Magic", "Power", "Luck" })
            {
                // Magic, Power and Luck each get an indicator with a "Charge" text starting at
                // "0", stored under the lower-cased name: "Luck" goes to luck.
                var indicator = child(charges, type).AddComponent<SkillChargeIndicator>();
                EngineHost.SetSerialized(indicator, "text", text(indicator.gameObject, "Charge", "0"));
                EngineHost.SetSerialized(indicators, type.ToLower(), indicator);
            }
            EngineHost.SetSerialized(context, "skillChargeIndicators", indicators);
            var locks = child(canvas, "Locks").AddComponent<LocksView>();
            // The locks field and the Count text both start at 3, so the shown count matches the
            // value before anything updates it.
            EngineHost.SetSerialized(locks, "locks", 3);
            EngineHost.SetSerialized(locks, "count", text(locks.gameObject, "Count", "3"));
            EngineHost.SetSerialized(context, "locksView", locks);
            // The combo text's Value and ShowEffect read from the Text child and the Effect set
            // here.
            var combo = child(canvas, "ComboText").AddComponent<AnimatedText>();
            EngineHost.SetSerialized(combo, "text", text(combo.gameObject, "Text", ""));
            EngineHost.SetSerialized(combo, "showEffect", combo.gameObject.AddComponent<Effect>());
            var challenge = child(canvas, "EndlessLevelChallenge").AddComponent<EndlessLevelChallengeView>();
            EngineHost.SetSerialized(challenge, "score", text(challenge.gameObject, "Score", "0"));
            // Dice and ~Graveyard are children of the context's object, not of the canvas. The
            // graveyard is passed as a GameObject, while dicePosition is passed as a Transform.
            EngineHost.SetSerialized(context, "dicePosition", child(context.gameObject, "Dice").transform);
            EngineHost.SetSerialized(context, "graveyard", child(context.gameObject, "~Graveyard"));
            EngineHost.SetSerialized(context, "dialogLayer", child(canvas, "Dialogs").transform);
        }

        /// <summary>The endless run's feature: its challenge, whose difficulty grows over ten levels.</summary>
        private static Object endlessLevelFeature()
        {
            var challenge = ScriptableObject.CreateInstance<EndlessLevelChallenge>();
            // The curve rises linearly from 1.1 at level 1 to 2 at level 10, which is 0.1 per
            // level: level 5 evaluates to 1.1 + 4 × 0.1 = 1.5.
            EngineHost.SetSerialized(challenge, "difficultyCurve", AnimationCurve.Linear(1, 1.1f, 10, 2));
            // A single transformation with probability 0.2 targets "Items/GoldenChest". It is the
            // only entry in goldenChestReplace.
            var chest = new ItemTransformation();
            EngineHost.SetSerialized(chest, "probability", 0.2f);
            chest.TransformTo.Path = "Items/GoldenChest";
            EngineHost.SetSerialized(challenge, "goldenChestReplace", new System.Collections.Generic.List<ItemTransformation> { chest });
            // The feature is a ScriptableObject holding the challenge, and it is what
            // "Features/EndlessLevelFeature" yields.
            var feature = ScriptableObject.CreateInstance<EndlessLevelFeature>();
            EngineHost.SetSerialized(feature, "challenge", challenge);
            return feature;
        }

        /// <summary>An endless level's end dialog: its banner, the run's score and the best one, and Continue.</summary>
        private static GameObject levelEndDialog<D>(string name, string title, string bottom) where D : Dialog
        {
            // The body is empty. The shared skeleton supplies the title and the bottom button,
            // which both callers label "Exit".
            var root = dialog<D>(name, title, "", bottom);
            var view = root.GetComponent<D>();
            // Find depends on dialog<D> having named its child "Frame".
            var frame = root.transform.Find("Frame").gameObject;
            EngineHost.SetSerialized(view, "banner", child(frame, "Banner").AddComponent<RollingBanner>());
            var scores = child(frame, "Scores");
            scores.AddComponent<HorizontalLayoutGroup>();
            foreach (var score in new[] { "score", "highScore" })
            {
                // Each field name gives the label's object name by upper-casing its first letter:
                // "highScore" makes "HighScore", starting at "0".
                var label = text(scores, char.ToUpper(score[0]) + score.Substring(1), "0");
                label.gameObject.AddComponent<LayoutElement>();
                label.gameObject.AddComponent<fertilizer.ui.AutoElementSize>();
                EngineHost.SetSerialized(view, score, label);
            }
            // Only the win dialog gets a Continue button. The fail dialog keeps just its Exit and
            // close buttons.
            if (view is EndlessLevelWinDialog)
            {
                var next = child(frame, "ContinueButton");
                text(next, "Label", "Continue");
                EngineHost.SetSerialized(view, "continueButton", next.AddComponent<Button>());
            }
            return root;
        }

        /// <summary>The dice bag: a scrolled container with a row for each type of die.</summary>
        private static void diceBag(GameObject canvas)
        {
            var root = child(canvas, "DiceBag");
            // The bag root gets its own Canvas beside the DiceBag component.
            root.AddComponent<Canvas>();
            var bag = root.AddComponent<DiceBag>();
            var container = child(root, "Container");
            EngineHost.SetSerialized(bag, "container", container.transform);
            var scroll = child(container, "Scroll");
            EngineHost.SetSerialized(bag, "scrollRect", scroll.AddComponent<ScrollRect>());
            foreach (var type in new[] { "Magic", "Power", "Luck" })
            {
                // Each die type gets a row transform under Scroll, stored under its lower-cased
                // name: "Power" goes to power.
                EngineHost.SetSerialized(bag, type.ToLower(), child(scroll, type).transform);
            }
            var empty = child(root, "EmptyDice");
            // The empty-bag object starts inactive.
            empty.SetActive(false);
            EngineHost.SetSerialized(bag, "emptyDice", empty);
            // Items come from the "UI/DiceBagItem" resource registered in Register.
            EngineHost.SetSerialized(bag, "diceItemPrefab", new fertilizer.io.PrefabHandle { Path = "UI/DiceBagItem" });
        }

        /// <summary>A die's slot in the bag: its button, where the die sits, its name and its level.</summary>
        private static GameObject diceBagItem()
        {
            var root = child(null, "DiceBagItem");
            root.AddComponent<Button>();
            var item = root.AddComponent<DiceBagItem>();
            // Only upgradeInfoPrefab is set on DiceBagItem. DicePosition, Name, Level and Number
            // are built as plain children.
            EngineHost.SetSerialized(item, "upgradeInfoPrefab", new fertilizer.io.PrefabHandle { Path = "UI/DiceLevelUpNotification" });
            child(root, "DicePosition");
            var name = text(root, "Name", "");
            var level = child(name.gameObject, "Level");
            level.AddComponent<Image>();
            text(level, "Number", "");
            // The prefab's root is inactive when it is returned.
            root.SetActive(false);
            return root;
        }

        /// <summary>A die's prefab: the die with its collider and six faces.</summary>
        private static GameObject die(string name)
        {
            // Built with new GameObject rather than child, so the die and its faces carry plain
            // Transforms rather than RectTransforms, and the die has no parent.
            var root = new GameObject(name);
            root.AddComponent<BoxCollider>();
            var view = root.AddComponent<DiceView>();
            EngineHost.SetSerialized(view, "dialogColor", root.AddComponent<DiceBagInfoDialogColor>());
            // DiceProperties, its levelUpEffect and the dialog colour all sit on the same root as
            // the DiceView.
            EngineHost.SetSerialized(root.AddComponent<DiceProperties>(), "levelUpEffect", root.AddComponent<Effect>());
            // Faces are named Face1 to Face6. Each has a SpriteRenderer, a FaceView and an empty
            // Highlighter child.
            for (var i = 1; i <= 6; i++)
            {
                var face = new GameObject("Face" + i);
                face.transform.SetParent(root.transform, false);
                face.AddComponent<SpriteRenderer>();
                face.AddComponent<FaceView>();
                new GameObject("Highlighter").transform.SetParent(face.transform, false);
            }
            return root;
        }

        /// <summary>
        /// The dice info dialog: the die's place, its stats, faces, skill, evolution meter and
        /// level-up button, each effect a plain one.
        /// </summary>
        private static GameObject diceBagInfoDialog()
        {
            // Every skeleton text is empty, and none is filled in here.
            var root = dialog<DiceBagInfoDialog>("DiceBagInfoDialog", "", "", "");
            var view = root.GetComponent<DiceBagInfoDialog>();
            var frame = root.transform.Find("Frame").gameObject;
            // set wraps SetSerialized for this view, so each line names a field and its value.
            // SkillName is placed by finding SkillTitle, so the skillTitle line must run before
            // it; otherwise Find returns null and reading its gameObject throws.
            System.Action<string, object> set = (field, value) => EngineHost.SetSerialized(view, field, value);
            set("dicePosition", child(frame, "DicePosition").transform);
            set("bossImage", child(frame, "BossCard").AddComponent<Image>());
            set("banners", new Image[0]);
            set("typeSymbols", new System.Collections.Generic.List<Image>());
            set("skillTitle", child(frame, "SkillTitle").transform);
            set("skillName", text(frame.transform.Find("SkillTitle").gameObject, "SkillName", ""));
            set("skillCharge", text(frame, "SkillCharge", ""));
            // Both StartCharge's transform and its Amount text go to the view.
            var startCharge = child(frame, "StartCharge");
            set("startCharge", startCharge.transform);
            set("startChargeAmount", text(startCharge, "Amount", ""));
            set("skillDescription", text(frame, "SkillDescription", "").gameObject.AddComponent<LivingString>());
            // Each stat's object name is its field name with the first letter upper-cased:
            // "levelIndicator" makes "LevelIndicator", holding a LivingNumber on an empty text.
            foreach (var stat in new[] { "attack", "defence", "health", "levelIndicator" })
            {
                set(stat, text(frame, char.ToUpper(stat[0]) + stat.Substring(1), "").gameObject.AddComponent<LivingNumber>());
            }
            // Caption fields such as attackCaption get texts that show the caption itself, for
            // example "Defence".
            foreach (var caption in new[] { "Attack", "Defence", "Health" })
            {
                set(caption.ToLower() + "Caption", text(frame, caption + "Caption", caption));
            }
            for (var i = 1; i <= 6; i++)
            {
                // face1 to face6 are Images. Each has an Art Image child that is not set on the
                // view.
                var face = child(frame, "Face" + i);
                set("face" + i, face.AddComponent<Image>());
                child(face, "Art").AddComponent<Image>();
            }
            foreach (var cost in new[] { "basicResourceCost", "rareResourceCost" })
            {
                // Each cost object is named after its field and holds an Amount text beside the
                // Cost component.
                var price = child(frame, cost);
                text(price, "Amount", "");
                set(cost, price.AddComponent<Cost>());
            }
            // The LevelUp object gets a CanvasGroup, a "Level up" label, and the Button that is
            // set as levelUp.
            var levelUp = child(frame, "LevelUp");
            levelUp.AddComponent<CanvasGroup>();
            text(levelUp, "Label", "Level up");
            set("levelUp", levelUp.AddComponent<Button>());
            set("evolveMeterTween", new Tween());
            // Each effect object is named after its field and carries a plain Effect.
            foreach (var effect in new[] { "diceEvolveEffect", "diceEvolveAfterEffect", "cardEffect", "statAfterEffect", "statEndEffect", "levelAfterEffect", "levelEndEffect" })
            {
                set(effect, child(frame, effect).AddComponent<Effect>());
            }
            // levelMeter is the meter's transform, and levelFill is the Image on its Fill child.
            var meter = child(frame, "LevelMeter");
            set("levelMeter", meter.transform);
            set("levelFill", child(meter, "Fill").AddComponent<Image>());
            // evolveLevel1 to evolveLevel5 split the meter evenly, since (i - 1) / 4 gives 0,
            // 0.25, 0.5, 0.75 and 1. Each level also gets an inactive Reached object with
            // HasEffect and a NotReached Image with a Level text.
            for (var i = 1; i <= 5; i++)
            {
                set("evolveLevel" + i, (i - 1) / 4f);
                var reached = child(meter, "Reached" + i);
                reached.SetActive(false);
                set("evolutionReached" + i, reached.AddComponent<HasEffect>());
                var notReached = child(meter, "NotReached" + i);
                text(notReached, "Level", "");
                set("evolutionNotReached" + i, notReached.AddComponent<Image>());
            }
            return root;
        }

        /// <summary>A welcome dialog: the event's title and description.</summary>
        private static GameObject welcomeDialog<D>(string name, string bottom, out D view, out GameObject frame) where D : Dialog
        {
            // Both callers share the "Welcome" title and pass their own bottom label.
            var root = dialog<D>(name, "Welcome", "", bottom);
            // The view and frame go back through out parameters so callers can add their parts. D
            // is inferred from the out variable's type, so welcomeBonusDialog gets a
            // WelcomeBonusDialog view.
            view = root.GetComponent<D>();
            frame = root.transform.Find("Frame").gameObject;
            EngineHost.SetSerialized(view, "eventTitle", text(frame, "EventTitle", ""));
            EngineHost.SetSerialized(view, "eventDescription", text(frame, "EventDescription", ""));
            return root;
        }

        /// <summary>The bonus event's welcome: its offer, glow, lightnings and the time left.</summary>
        private static GameObject welcomeBonusDialog()
        {
            WelcomeBonusDialog view;
            GameObject frame;
            var root = welcomeDialog("WelcomeBonusDialog", "OK", out view, out frame);
            // The glow, lightnings, bonus image, bonus amount and time left are all children of
            // the frame.
            EngineHost.SetSerialized(view, "glow", child(frame, "Glow").AddComponent<Image>());
            var lightnings = child(frame, "Lightnings");
            child(lightnings, "Lightning").AddComponent<Image>();
            EngineHost.SetSerialized(view, "lightnings", lightnings.transform);
            EngineHost.SetSerialized(view, "bonusImage", child(frame, "BonusImage").AddComponent<Image>());
            EngineHost.SetSerialized(view, "bonusAmount", text(frame, "BonusAmount", ""));
            // TimeLeft gets its own Time text and is stored in the view's timeLeft field.
            var time = child(frame, "TimeLeft").AddComponent<TimeLeft>();
            EngineHost.SetSerialized(time, "text", text(time.gameObject, "Time", ""));
            EngineHost.SetSerialized(view, "timeLeft", time);
            return root;
        }

        /// <summary>The message event's welcome: a row with icon and amount for each resource.</summary>
        private static GameObject welcomeMessageDialog()
        {
            WelcomeMessageDialog view;
            GameObject frame;
            var root = welcomeDialog("WelcomeMessageDialog", "Claim", out view, out frame);
            foreach (var resource in new[] { "basic", "rare", "gold", "diamonds" })
            {
                // Each resource fills three fields and one row: "gold" makes a row named "Gold"
                // and fills gold, goldAmount and goldIcon.
                var row = child(frame, char.ToUpper(resource[0]) + resource.Substring(1));
                EngineHost.SetSerialized(view, resource, row.transform);
                EngineHost.SetSerialized(view, resource + "Amount", text(row, "Amount", ""));
                EngineHost.SetSerialized(view, resource + "Icon", child(row, "Icon").AddComponent<Image>());
            }
            return root;
        }

        /// <summary>The reward dialog: an item for each kind of reward, showing its amount.</summary>
        private static GameObject rewardDialog()
        {
            var root = dialog<RewardDialog>("RewardDialog", "Your reward", "", "Claim");
            var frame = root.transform.Find("Frame").gameObject;
            foreach (var item in new[] { "diamondItem", "goldItem", "basicItem", "rareItem", "energyItem" })
            {
                // Each object is named from its field, so "energyItem" makes "EnergyItem" with an
                // Amount text. It goes to the field as a GameObject.
                var shown = child(frame, char.ToUpper(item[0]) + item.Substring(1));
                text(shown, "Amount", "");
                EngineHost.SetSerialized(root.GetComponent<RewardDialog>(), item, shown);
            }
            // diceItem is passed as an AutoMoveAndRotate component rather than as a GameObject.
            EngineHost.SetSerialized(root.GetComponent<RewardDialog>(), "diceItem", child(frame, "DiceItem").AddComponent<UnityStandardAssets.Utility.AutoMoveAndRotate>());
            return root;
        }

        /// <summary>The energy refill dialog: fill for diamonds, buy diamonds, or watch an ad.</summary>
        private static GameObject energyRefillDialog()
        {
            var root = dialog<EnergyRefillDialog>("EnergyRefillDialog", "Out of energy", "Fill your energy to play on.", "Later");
            var view = root.GetComponent<EnergyRefillDialog>();
            var frame = root.transform.Find("Frame").gameObject;
            foreach (var button in new[] { "actionButton", "buyButton", "watchAdButton" })
            {
                // For "buyButton": the object is "BuyButton", the label reads "Buy diamonds", and
                // an Amount text under the label is stored as buyAmount. "actionButton" stores its
                // Amount as actionPrice, and "watchAdButton" gets no Amount.
                var shown = child(frame, char.ToUpper(button[0]) + button.Substring(1));
                EngineHost.SetSerialized(view, button, shown.AddComponent<Button>());
                var label = text(shown, "Label", button == "actionButton" ? "Fill" : button == "buyButton" ? "Buy diamonds" : "Watch an ad");
                if (button != "watchAdButton")
                {
                    EngineHost.SetSerialized(view, button == "actionButton" ? "actionPrice" : "buyAmount", text(label.gameObject, "Amount", ""));
                }
            }
            // The diamonds text and the particle start point are direct children of the frame.
            EngineHost.SetSerialized(view, "diamonds", text(frame, "Diamonds", ""));
            EngineHost.SetSerialized(view, "particleStartTransform", child(frame, "ParticleStart").transform);
            return root;
        }

        /// <summary>The cheat dialog: its items go in its content.</summary>
        private static GameObject cheatDialog()
        {
            // Every skeleton text is empty. The content transform is a child of Frame.
            var root = dialog<judo.CheatDialog>("CheatDialog", "", "", "");
            EngineHost.SetSerialized(root.GetComponent<judo.CheatDialog>(), "content", child(root.transform.Find("Frame").gameObject, "Content").transform);
            return root;
        }

        /// <summary>The missing resources dialog: the gold price and the button that pays it.</summary>
        private static GameObject missingResourcesDialog()
        {
            // Only the body has text. The price text is a child of Frame.
            var root = dialog<MissingResourcesDialog>("MissingResourcesDialog", "", "Buy what is missing with gold:", "Use gold");
            EngineHost.SetSerialized(root.GetComponent<MissingResourcesDialog>(), "price", text(root.transform.Find("Frame").gameObject, "Price", ""));
            return root;
        }

        /// <summary>
        /// Every dialog resource is built from this skeleton. The root has no parent and holds a
        /// Canvas, a CanvasGroup and the view D; its "Frame" child holds DialogBase and the shared
        /// parts. Empty strings still create their Text objects.
        /// </summary>
        private static GameObject dialog<D>(string name, string title, string body, string bottom) where D : Dialog
        {
            var root = child(null, name);
            root.AddComponent<Canvas>();
            root.AddComponent<CanvasGroup>();
            var view = root.AddComponent<D>();
            var frame = child(root, "Frame");
            var parts = frame.AddComponent<DialogBase>();
            EngineHost.SetSerialized(parts, "frame", frame.AddComponent<Image>());
            EngineHost.SetSerialized(parts, "titleText", text(frame, "Title", title));
            // The body text is set on no component, so it only shows the string passed in.
            text(frame, "Body", body);
            var bottomButton = child(frame, "BottomButton");
            EngineHost.SetSerialized(parts, "bottomButton", bottomButton.AddComponent<Button>());
            EngineHost.SetSerialized(parts, "bottomButtonText", text(bottomButton, "Label", bottom));
            // The close button goes to both DialogBase's closeButton and the view's
            // closeDialogButton.
            var close = child(frame, "CloseButton").AddComponent<Button>();
            EngineHost.SetSerialized(parts, "closeButton", close);
            EngineHost.SetSerialized(view, "dialogBase", parts);
            EngineHost.SetSerialized(view, "closeDialogButton", close);
            return root;
        }

        public static GameObject canvas(string name)
        {
            var canvas = new GameObject(name);
            // Every canvas is 1080 by 1920 and has no parent.
            canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
            canvas.AddComponent<Canvas>();
            return canvas;
        }

        public static GameObject child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.AddComponent<RectTransform>();
            // A null parent leaves the object at the root. SetParent with false keeps its local
            // values instead of its world position.
            if (parent != null)
            {
                child.transform.SetParent(parent.transform, false);
            }
            return child;
        }

        public static Text text(GameObject parent, string name, string shown)
        {
            // The Text sits on a new child and starts with the given string.
            var text = child(parent, name).AddComponent<Text>();
            text.text = shown;
            return text;
        }
    }
}
