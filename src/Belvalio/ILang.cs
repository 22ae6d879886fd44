/*
 * Declares the full set of user-facing game text as one contract: each member returns a string,
 * either as a read-only property for fixed text or as a method that takes numbers or ready-made
 * strings to put into the text. The interface extends fertilizer.ILangBase, so an implementation
 * must supply the members of both. Code that reads text through an ILang reference does not depend
 * on which implementation stands behind it. The interface holds no state and sets no call order;
 * what each string says, and how parameters are placed into it, is decided entirely by the
 * implementing class.
 */
namespace Belvalio
{
	
	/// <summary>
	/// Every member declared here is abstract, so adding, renaming or removing one breaks the build
	/// of every implementing class until each is updated to match. Members inherited from
	/// fertilizer.ILangBase are not listed here but are still required.
	/// </summary>
	public interface ILang : fertilizer.ILangBase {
	
		/// <summary>
		/// Each property in this interface has only a getter, so callers can read text but never
		/// assign it through ILang. An implementation may return a stored value or build one on
		/// each read.
		/// </summary>
		string LanguageName {
			get;
		}

		string StartupError {
			get;
		}

		/// <summary>
		/// These three time-span strings are fixed properties, not methods. No duration is passed
		/// in, so any time value shown with them has to be combined with the text outside this
		/// interface.
		/// </summary>
		string TimeSpanHour {
			get;
		}
		
		string TimeSpanHM {
			get;
		}
		
		string TimeSpanMS {
			get;
		}

		//generic
		
		string AreYouSure {
			get;
		}
		
		string Claim {
			get;
		}
		
		string DitchLoot {
			get;
		}
		
		string GoToShop {
			get;
		}
		
		string Ok {
			get;
		}
		
		string Yes {
			get;
		}
		
		string Loading {
			get;
		}
		
		/// <summary>
		/// The loading progress arrives as a plain int. The interface sets no range or unit, so the
		/// caller and the implementation must agree on what the number means, for example whether
		/// 50 is half done.
		/// </summary>
		string GameLoading(int progress);
		
		string Cancel {
			get;
		}
		
		//rewards
		
		string Rewards {
			get;
		}

		//resources

		string Lightning {
			get;
		}

		string Star {
			get;
		}

		string Sword {
			get;
		}

		string Shield {
			get;
		}

		string Spiral {
			get;
		}

		/// <summary>
		/// Accessed as a member of an ILang instance, this returns whatever text the implementation
		/// supplies. It is not string.Empty and should not be assumed to have length zero.
		/// </summary>
		string Empty {
			get;
		}

		//stat types
		//inspector

		string Attack {
			get;
		}
		
		string Defence {
			get;
		}
		
		string Health {
			get;
		}
		
		//back to menu
		
		string BackToMenu {
			get;
		}
		
		//languages

		string LanguagesTitle {
			get;
		}
		
		//FAQ

		string FAQTitle {
			get;
		}

		//support

		string SupportTitle {
			get;
		}
	
		//options
		
		string OptionsTitle {
			get;
		}
		
		string Music {
			get;
		}
		
		string Sound {
			get;
		}
	
		//credits
		
		string CreditsTitle {
			get;
		}

		string Producer {
			get;
		}
		
		string ProductOwner {
			get;
		}
		string LeadDesigner {
			get;
		}
		string Designer {
			get;
		}
		
		string LeadProgrammer {
			get;
		}
		string Programmers {
			get;
		}
		
		string LeadArtist {
			get;
		}
		string Artists {
			get;
		}
		string QA {
			get;
		}

		string SoundAndMusicBy {
			get;
		}
		string OriginalGameIdeaBy {
			get;
		}

		string NORSAVELCOMPANY {
			get;
		}
		string HeadOfStudioCEO {
			get;
		}
		string CreativeDirector {
			get;
		}
		string ProductionDirector {
			get;
		}
		string TechnicalDirector {
			get;
		}
		string MarketingDirector {
			get;
		}

		//support

		string UserID {
			get;
		}

		//menus - gacha

		string FortuneTellerTitle {
			get;
		}
		
		string FortuneTellerIntroMessage {
			get;
		}
		
		string FortuneTellerSuccessMessage {
			get;
		}
		
		string FortuneTellerSkippedMessage {
			get;
		}
		
		string FortuneTellerFailedMessage {
			get;
		}
		
		string FortuneTellerIntroButton {
			get;
		}
		
		string FortuneTellerSuccessButton {
			get;
		}
		
		string FortuneTellerSkippedButton {
			get;
		}
		
		string FortuneTellerFailedButton {
			get;
		}
		
		string BonusTreasureHint {
			get;
		}
		
		string BonusTreasureAdSkippedMessage {
			get;
		}
		
		string ContinueWithAdSkippedMessage {
			get;
		}
		
		string GachaTapToStop {
			get;
		}

		string GachaTitle {
			get;
		}
		
		string GachaSubtitle {
			get;
		}
		
		string GachaRollButton {
			get;
		}
		
		string GachaBonusTitle {
			get;
		}
		
		string GachaRollInstruction {
			get;
		}
		
		string GachaNewDiceTag {
			get;
		}
		
		string GachaRolls {
			get;
		}
		
		string FortunesFavor {
			get;
		}

		//menus - dice

		string DiceBox {
			get;
		}
		
		string SelectDice {
			get;
		}
		
		string SwapDice {
			get;
		}
		
		string DiceAvailableInHunt {
			get;
		}

		string LockedDice {
			get;
		}

		string CraftDice {
			get;
		}

		string Evolve {
			get;
		}

		string MaxShards {
			get;
		}
		
		string StartsFullyCharged {
			get;
		}
		
		string NoSkill {
			get;
		}

		string ShieldSkill {
			get;
		}
		
		string ConstrictionSkill {
			get;
		}
		
		string FireballSkill {
			get;
		}
		
		string DrainLifeSkill {
			get;
		}
		
		string CleaveSkill {
			get;
		}
		
		string LightningSkill {
			get;
		}

		string RainOfArrowsSkill {
			get;
		}
		
		string PolymorphSkill {
			get;
		}
		
		/// <summary>
		/// The three polymorph descriptions are separate numbered properties rather than one method
		/// with an index. A fourth step would need a new member here and in every implementation.
		/// </summary>
		string PolymorphSkillDescription0 {
			get;
		}
		
		string PolymorphSkillDescription1 {
			get;
		}
		
		string PolymorphSkillDescription2 {
			get;
		}
		
		string ScreechSkill {
			get;
		}
		
		string RegenerateSkill {
			get;
		}
		
		/// <summary>
		/// Regenerate has a fixed-text advanced description here, while its basic description
		/// further down is a method taking an int amount. The two forms are requested in different
		/// ways.
		/// </summary>
		string RegenerateSkillDescriptionAdvanced {
			get;
		}
		
		string FireShieldSkill {
			get;
		}
		
		string HeckleSkill {
			get;
		}
		
		string HealPlayerSkill {
			get;
		}
		
		string FrostBreathSkill {
			get;
		}
		
		string CorrodeSkill {
			get;
		}
		
		string Critter {
			get;
		}
		
		string Knight {
			get;
		}
		
		string SeaSerpent {
			get;
		}
		
		string Vampire {
			get;
		}
		
		string RedDragon {
			get;
		}
		
		string Orc {
			get;
		}
		
		string Wizard {
			get;
		}
		
		string SkeletonArcher {
			get;
		}
		
		string Yeti {
			get;
		}
		
		string Hydra {
			get;
		}
		
		string Imp {
			get;
		}
		
		string GreenSlime {
			get;
		}
		
		string Witch {
			get;
		}
		
		string FireElemental {
			get;
		}

		string Mermaid {
			get;
		}

		string Harpy {
			get;
		}

		string Gold {
			get;
		}

		string Diamonds {
			get;
		}

		string NotEnoughResourcesTitle {
			get;
		}
		
		string NotEnoughResourcesInstruction {
			get;
		}
		
		string UseDiamonds {
			get;
		}
		
		string UseGold {
			get;
		}

		string LevelUp {
			get;
		}

		string Play {
			get;
		}

		string You {
			get;
		}

		//shop

		string Energy {
			get;
		}
		
		string EnergyAlreadyFull {
			get;
		}
		
		/// <summary>
		/// The missing amount is computed by the caller and passed in. The interface places no
		/// bound on it, so zero or a negative value reaches the implementation unchanged.
		/// </summary>
		string NotEnoughEnergy(int missing);

		string Purchase {
			get;
		}

		string WouldYouLikeToPurchaseMoreDiamonds {
			get;
		}
		
		string NotEnoughDiamonds {
			get;
		}

		string EnergyShop {
			get;
		}
		
		string FillEnergyWithDiamonds {
			get;
		}
		
		string FillEnergyWithAd {
			get;
		}
		
		string OutOfEnergy {
			get;
		}
		
		string BuyMoreToContinue {
			get;
		}
		
		string FullEnergy {
			get;
		}
		
		string WatchAd {
			get;
		}
		
		string Or {
			get;
		}
		
		string NoThanks {
			get;
		}
		
		string Thanks {
			get;
		}

		string Shop {
			get;
		}

		string DiamondStore {
			get;
		}
		
		string ShopNotAvailable {
			get;
		}
		
		string PurchaseFailed {
			get;
		}
		
		/// <summary>
		/// The gold package series runs from 1 to 4, while the diamond series that follows runs
		/// from 0 to 4. The two sets differ both in size, four against five, and in their starting
		/// number.
		/// </summary>
		string GoldPackage1 {
			get;
		}
	
		string GoldPackage2 {
			get;
		}
		
		string GoldPackage3 {
			get;
		}
		
		string GoldPackage4 {
			get;
		}
		
		string DiamondPackage0 {
			get;
		}

		string DiamondPackage1 {
			get;
		}

		string DiamondPackage2 {
			get;
		}

		string DiamondPackage3 {
			get;
		}
		
		string DiamondPackage4 {
			get;
		}

		//fb prompt

		string FBPromptTitle {
			get;
		}
		
		string FBPromptCallForAction {
			get;
		}
		
		string FBPromptDescription {
			get;
		}
		
		string FBPromptLogin {
			get;
		}
	
		//play challenge

		string DeaultChallenge {
			get;
		}
		
		/// <summary>
		/// Three separate properties cover counts four, five and six. There is no member for other
		/// counts, so a new count means a new member.
		/// </summary>
		string OfAKind4 {
			get;
		}
		
		string OfAKind5 {
			get;
		}
		
		string OfAKind6 {
			get;
		}
		
		string YourTurn {
			get;
		}

		//play end

		string Defeated {
			get;
		}
		
		string ContinueFighting {
			get;
		}
		
		string TreasuresFound {
			get;
		}
		
		string LevelFailed {
			get;
		}
		
		string ConsolationPrize {
			get;
		}
		
		string ToMapAfterFailed {
			get;
		}
		
		string HealingPotion {
			get;
		}
		
		//play menu

		string GiveUp {
			get;
		}
		
		string Retry {
			get;
		}
		
		string Continue {
			get;
		}
		
		string DoYouWantToGiveUp {
			get;
		}

		//winning
		
		string NewDice {
			get;
		}

		string YouWin {
			get;
		}
		
		string CollectTreasures {
			get;
		}

		string TapToContinue {
			get;
		}
		
		string PlayerLevelUp {
			get;
		}

		string MaximumEnergy {
			get;
		}

		string CurrentEnergy {
			get;
		}

		string MaximumDiceLevel {
			get;
		}

		string NewDiceSlotUnlocked {
			get;
		}

		//play board occupants

		string OccupantDestructibleWall {
			// Episode-specific wall text uses the unsuffixed name alongside Episode2 to Episode5
			// suffixes; there is no Episode1 member. With the tutorial and tournament variants,
			// this plain-wall group has seven members.
			get;
		}

		string OccupantDestructibleWallEpisode2 {
			get;
		}

		string OccupantDestructibleWallEpisode3 {
			get;
		}

		string OccupantDestructibleWallEpisode4 {
			get;
		}

		string OccupantDestructibleWallEpisode5 {
			get;
		}

		string OccupantDestructibleWallTutorial {
			get;
		}
		
		string OccupantTournamentWall {
			get;
		}

		/// <summary>
		/// The wide-wall group mirrors the plain-wall group and adds one more tutorial variant,
		/// giving eight members in all.
		/// </summary>
		string OccupantDestructibleWallWide {
			get;
		}
		
		string OccupantDestructibleWallWideEpisode2 {
			get;
		}
		
		string OccupantDestructibleWallWideEpisode3 {
			get;
		}
		
		string OccupantDestructibleWallWideEpisode4 {
			get;
		}
		
		string OccupantDestructibleWallWideEpisode5 {
			get;
		}
		
		string OccupantDestructibleWallWideTutorial {
			get;
		}
		
		string OccupantDestructibleWallWideTutorialSpecial {
			get;
		}
		
		string OccupantTournamentWallWide {
			get;
		}

		/// <summary>
		/// Bush text comes in four shapes: plain, Tall, Wide and Tiny. Each shape has an unsuffixed
		/// member and members for Episode2 to Episode5, which makes twenty, and four tournament
		/// bushes cover the same shapes.
		/// </summary>
		string OccupantBush {
			get;
		}
		
		string OccupantBushTall {
			get;
		}
		
		string OccupantBushWide {
			get;
		}
		
		string OccupantBushTiny {
			get;
		}
		
		string OccupantBushEpisode2 {
			get;
		}
		
		string OccupantBushTallEpisode2 {
			get;
		}
		
		string OccupantBushWideEpisode2 {
			get;
		}
		
		string OccupantBushTinyEpisode2 {
			get;
		}
		
		string OccupantBushEpisode3 {
			get;
		}
		
		string OccupantBushTallEpisode3 {
			get;
		}
		
		string OccupantBushWideEpisode3 {
			get;
		}
		
		string OccupantBushTinyEpisode3 {
			get;
		}
		
		string OccupantBushEpisode4 {
			get;
		}
		
		string OccupantBushTallEpisode4 {
			get;
		}
		
		string OccupantBushWideEpisode4 {
			get;
		}
		
		string OccupantBushTinyEpisode4 {
			get;
		}
		
		string OccupantBushEpisode5 {
			get;
		}
		
		string OccupantBushTallEpisode5 {
			get;
		}
		
		string OccupantBushWideEpisode5 {
			get;
		}
		
		string OccupantBushTinyEpisode5 {
			get;
		}
		
		string OccupantTournamentBushTiny {
			get;
		}
		
		string OccupantTournamentBushTall {
			get;
		}
		
		string OccupantTournamentBush {
			get;
		}
		
		string OccupantTournamentBushWide {
			get;
		}
		
		string OccupantDragonRed {
			get;
		}
		
		string OccupantDragonRedBoss {
			get;
		}
		
		string OccupantDragonRedHatchling {
			get;
		}
		
		string OccupantDragonRedYoung {
			get;
		}
		
		string OccupantKnight {
			get;
		}
		
		string OccupantKnightBoss {
			get;
		}
		
		string OccupantMinionHuge {
			get;
		}
		
		string OccupantMinionMelee {
			get;
		}
		
		string OccupantMinionMeleeStrong {
			get;
		}
		
		string OccupantMinionRanged {
			get;
		}
		
		string OccupantMinionRangedStrong {
			get;
		}
		
		string OccupantMinionWide {
			get;
		}
		
		string OccupantMinionWideStrong {
			get;
		}
		
		string OccupantOrc {
			get;
		}
		
		string OccupantOrcBoss {
			get;
		}
		
		string OccupantTotem {
			get;
		}
		
		string OccupantVampire {
			get;
		}
		
		string OccupantVampireBoss {
			get;
		}
		
		string OccupantWizard {
			get;
		}
		
		string OccupantWizardBoss {
			get;
		}
		
		string OccupantHealingPotionSmall {
			get;
		}
		
		string OccupantHealingPotion {
			get;
		}
		
		string OccupantBomb {
			get;
		}
		
		string OccupantTombstone {
			get;
		}
		
		string OccupantDragonEgg {
			get;
		}
		
		string OccupantChestBronze {
			get;
		}
		
		string OccupantChestSilver {
			get;
		}
		
		string OccupantChestGold {
			get;
		}
		
		string OccupantYeti {
			get;
		}
		
		string OccupantYetiHuge {
			get;
		}
		
		string OccupantAvalancheLarge {
			get;
		}
		
		string OccupantAvalancheSmall {
			get;
		}
		
		string OccupantToadSmall {
			get;
		}
		
		string OccupantToadWide {
			get;
		}
		
		string OccupantToadHuge {
			get;
		}
		
		/// <summary>
		/// The generic bush, chest and recipe strings sit next to per-kind names. A piece of code
		/// can use a shared text for many occupants instead of a member for each.
		/// </summary>
		string OccupantBushSpecialGeneric {
			get;
		}
		
		string OccupantBushEpisode5Description {
			get;
		}
		
		string OccupantChestSpecialGeneric {
			get;
		}
		
		string OccupantBombFlavor {
			get;
		}
		
		string OccupantDestructibleWallRecipeGeneric {
			get;
		}
		
		string ArmorRecipeDescriptionGeneric {
			get;
		}
		
		string OccupantOrcRecipe {
			get;
		}
		
		string OccupantOrcBossRecipe {
			get;
		}
		
		string OccupantBombRecipe {
			get;
		}
		
		string OccupantYetiRecipe {
			get;
		}
		
		/// <summary>
		/// Skill names here are properties; most of their matching descriptions appear later as
		/// methods taking a damage or amount int. Four descriptions in this block are instead fixed
		/// properties ending in Desc: dragon egg destroy, tombstone destroy, totem heal and refresh
		/// armor.
		/// </summary>
		string OccupantSkillBombTrapInstant {
			get;
		}

		string OccupantSkillDragonEggDestroy {
			get;
		}

		/// <summary>
		/// This description takes no parameter, unlike the damage-carrying skill descriptions
		/// further down, so no number can be inserted into it.
		/// </summary>
		string OccupantSkillDragonEggDestroyDesc {
			get;
		}

		string OccupantSkillDrainLife {
			get;
		}

		string OccupantSkillFireBoltHatchling {
			get;
		}

		string OccupantSkillFireBoltYoung {
			get;
		}

		string OccupantSkillFireBoltStrong {
			get;
		}
		
		string OccupantSkillFireBoltRedDragonBoss {
			get;
		}
		
		string OccupantSkillHeal {
			get;
		}
		
		string OccupantSkillHealSmall {
			get;
		}
		
		string OccupantSkillLightningBolt {
			get;
		}
		
		string OccupantSkillCleaveOrc {
			get;
		}
		
		string OccupantSkillCleaveOrcBoss {
			get;
		}
		
		string OccupantSkillTombstoneDestroy {
			get;
		}
		
		string OccupantSkillTombstoneDestroyDesc {
			get;
		}
		
		string OccupantSkillTotemHeal {
			get;
		}
		
		string OccupantSkillTotemHealDesc {
			get;
		}
		
		string OccupantSkillLightningBoltWizardBoss {
			get;
		}
		
		string OccupantSkillRefreshArmor {
			get;
		}
		
		string OccupantSkillRefreshArmorDesc {
			get;
		}
		
		string OccupantSkillDrainLifeStrong {
			get;
		}
		
		string OccupantSkillRedDragonBoss {
			get;
		}
		
		string OccupantSkillAvalancheLarge {
			get;
		}
		
		string OccupantSkillAvalancheSmall {
			get;
		}
		
		string OccupantSkillFrostBreath {
			get;
		}
		
		string OccupantSkillFrostBreathStrong {
			get;
		}
		
		//play results

		string OccupantInfoAttack(int attack);

		//play tutorial

		string FirstRollTutorialSwords {
			get;
		}
		string FirstRollTutorialSwordsDetails {
			get;
		}
		string FirstRollTutorialShieldsDetails {
			get;
		}
		
		string LockingTutorialTitle {
			get;
		}
		string LockingTutorialInstruction {
			get;
		}
		
		string StunTutorial {
			get;
		}
		
		string LockingReminderTutorial {
			get;
		}
		
		string RecipeTutorialInstruction {
			get;
		}

		string RecipeTutorialInstruction2 {
			get;
		}

		string TargetingTutorialTitle {
			get;
		}
		
		string TargetingTutorialStun {
			get;
		}
		
		string TargetingTutorialInstruction {
			get;
		}
		
		string TargetingTutorialInstruction2 {
			get;
		}
		
		string WizardSkillTutorialInstruction {
			get;
		}
		
		string WizardSkillTutorialAfterInstruction {
			get;
		}

		string CriticalHitTutorialMessage {
			get;
		}
		
		string ComboTutorialSwordInstructions {
			get;
		}

		string ComboTutorialShieldInstructions {
			get;
		}

		string ComboTutorialStarInstructions {
			get;
		}

		string ComboTutorialLightningInstructions {
			get;
		}

		string EnemyKnightTutorialTitle {
			get;
		}

		string EnemyKnightTutorialInstructions {
			get;
		}

		string WizardInfoTutorial {
			get;
		}

		string PlayFirstLevelTutorial {
			get;
		}
		string PlaySecondLevelTutorial {
			get;
		}

		string LevelUpTutorialTitle {
			get;
		}

		string LevelUpTutorialInstruction {
			get;
		}

		string FortuneTellerTutorialTitle {
			get;
		}
		
		string FortuneTellerTutorialInstruction {
			get;
		}
		
		string TournamentTutorial {
			get;
		}

		string TimeMachineTutorialTitle {
			get;
		}
		
		string TimeMachineTutorialInstruction {
			get;
		}

		string DiceHuntPressGacha {
			get;
		}

		string DiceHuntPlayLevel {
			get;
		}

		string DiceHuntPressDice {
			get;
		}

		string DiceHuntReminder {
			get;
		}

		string MagicDiceSelectedTutorial {
			get;
		}

		string LuckDiceSelectedTutorial {
			get;
		}

		string FortunesFavorTutorialElements {
			get;
		}

		string FortunesFavorTutorial {
			get;
		}

		string EventsTutorial {
			get;
		}

		//tutorial

		string TutorialPage1Title1 {
			get;
		}

		string TutorialPage1Title2 {
			get;
		}

		string TutorialPage1Text1 {
			get;
		}

		string TutorialPage1Text2 {
			get;
		}

		string TutorialPage2Title1 {
			get;
		}
		
		string TutorialPage2Title2 {
			get;
		}
		
		string TutorialPage2Text1 {
			get;
		}
		
		string TutorialPage2Text2 {
			get;
		}

		string TutorialPage3Title1 {
			get;
		}
		
		string TutorialPage3Title2 {
			get;
		}
		
		string TutorialPage3Text1 {
			get;
		}
		
		string TutorialPage3Text2 {
			get;
		}

		string TutorialPage4Text1 {
			get;
		}
		
		string TutorialPage4Text2 {
			get;
		}

		string TutorialPage4Text3 {
			get;
		}

		string TutorialPage4Text4 {
			get;
		}

		//tips

		string TutorialTip1 {
			get;
		}

		string BeginnerTip1 {
			get;
		}

		string BeginnerTip2 {
			get;
		}

		string BeginnerTip3 {
			get;
		}

		string BeginnerExtraTip1 {
			get;
		}
		
		string BeginnerExtraTip2 {
			get;
		}
		
		string BeginnerExtraTip3 {
			get;
		}

		string BeginnerExtraTip4 {
			get;
		}

		string AlwaysAvailableTip1 {
			get;
		}

		string AlwaysAvailableTip2 {
			get;
		}

		string AlwaysAvailableTip3 {
			get;
		}

		string AlwaysAvailableTip4 {
			get;
		}

		string AlwaysAvailableTip5 {
			get;
		}

		string AlwaysAvailableTip6 {
			get;
		}

		string AlwaysAvailableTip7 {
			get;
		}

		string AlwaysAvailableTip8 {
			get;
		}

		string AlwaysAvailableTip9 {
			get;
		}

		string AlwaysAvailableTip10 {
			get;
		}
		
		string AlwaysAvailableTip11 {
			get;
		}
		
		string AlwaysAvailableTip12 {
			get;
		}
		
		string AlwaysAvailableTip13 {
			get;
		}
		
		string AlwaysAvailableTip14 {
			get;
		}
		
		string AlwaysAvailableTip15 {
			get;
		}
		
		string AlwaysAvailableTip16 {
			get;
		}
		
		string AlwaysAvailableTip17 {
			get;
		}
		
		string AlwaysAvailableTip18 {
			get;
		}
		
		string AlwaysAvailableTip19 {
			get;
		}

		string Episode1Tip1 {
			get;
		}

		string Episode1Tip2 {
			get;
		}

		string Episode2Tip1 {
			get;
		}

		string Episode2Tip2 {
			get;
		}
		
		string Episode2Tip3 {
			get;
		}

		string Episode2Tip4 {
			get;
		}

		string Episode2Tip5 {
			get;
		}

		string Episode2Tip6 {
			get;
		}

		string Episode2Tip7 {
			get;
		}

		string Episode2Tip8 {
			get;
		}

		string Episode3Tip1 {
			get;
		}

		string Episode3Tip2 {
			get;
		}

		string Episode3Tip3 {
			get;
		}

		string Episode3Tip4 {
			get;
		}

		string Episode5ExclusiveTip {
			get;
		}

		string TutorialFirstLevel {
			get;
		}
		
		string TutorialSecondLevel {
			get;
		}
		
		string TutorialThirdLevel {
			get;
		}

		string UseLevelGeneric {
			get;
		}
		
		/// <summary>
		/// One property exists for each number from 0 to 100, which is 101 members, plus
		/// LevelEXTRA. No numbered member exists above 100. The int-taking level methods near the
		/// end of the interface are the only way to pass an arbitrary level number.
		/// </summary>
		string Level0 {
			get;
		}
		string Level1 {
			get;
		}
		string Level2 {
			get;
		}
		string Level3 {
			get;
		}
		string Level4 {
			get;
		}
		string Level5 {
			get;
		}
		string Level6 {
			get;
		}
		string Level7 {
			get;
		}
		string Level8 {
			get;
		}
		string Level9 {
			get;
		}
		string Level10 {
			get;
		}
		string Level11 {
			get;
		}
		string Level12 {
			get;
		}
		string Level13 {
			get;
		}
		string Level14 {
			get;
		}
		string Level15 {
			get;
		}
		string Level16 {
			get;
		}
		string Level17 {
			get;
		}
		string Level18 {
			get;
		}
		string Level19 {
			get;
		}
		string Level20 {
			get;
		}
		string Level21 {
			get;
		}
		string Level22 {
			get;
		}
		string Level23 {
			get;
		}
		string Level24 {
			get;
		}
		string Level25 {
			get;
		}
		string Level26 {
			get;
		}
		string Level27 {
			get;
		}
		string Level28 {
			get;
		}
		string Level29 {
			get;
		}
		string Level30 {
			get;
		}
		string Level31 {
			get;
		}
		string Level32 {
			get;
		}
		string Level33 {
			get;
		}
		string Level34 {
			get;
		}
		string Level35 {
			get;
		}
		string Level36 {
			get;
		}
		string Level37 {
			get;
		}
		string Level38 {
			get;
		}
		string Level39 {
			get;
		}
		string Level40 {
			get;
		}
		string Level41 {
			get;
		}
		string Level42 {
			get;
		}
		string Level43 {
			get;
		}
		string Level44 {
			get;
		}
		string Level45 {
			get;
		}
		string Level46 {
			get;
		}
		string Level47 {
			get;
		}
		string Level48 {
			get;
		}
		string Level49 {
			get;
		}
		string Level50 {
			get;
		}
		string Level51 {
			get;
		}
		string Level52 {
			get;
		}
		string Level53 {
			get;
		}
		string Level54 {
			get;
		}
		string Level55 {
			get;
		}
		string Level56 {
			get;
		}
		string Level57 {
			get;
		}
		string Level58 {
			get;
		}
		string Level59 {
			get;
		}
		string Level60 {
			get;
		}
		string Level61 {
			get;
		}
		string Level62 {
			get;
		}
		string Level63 {
			get;
		}
		string Level64 {
			get;
		}
		string Level65 {
			get;
		}
		string Level66 {
			get;
		}
		string Level67 {
			get;
		}
		string Level68 {
			get;
		}
		string Level69 {
			get;
		}
		string Level70 {
			get;
		}
		string Level71 {
			get;
		}
		string Level72 {
			get;
		}
		string Level73 {
			get;
		}
		string Level74 {
			get;
		}
		string Level75 {
			get;
		}
		string Level76 {
			get;
		}
		string Level77 {
			get;
		}
		string Level78 {
			get;
		}
		string Level79 {
			get;
		}
		string Level80 {
			get;
		}
		string Level81 {
			get;
		}
		string Level82 {
			get;
		}
		string Level83 {
			get;
		}
		string Level84 {
			get;
		}
		string Level85 {
			get;
		}
		string Level86 {
			get;
		}
		string Level87 {
			get;
		}
		string Level88 {
			get;
		}
		string Level89 {
			get;
		}
		string Level90 {
			get;
		}
		string Level91 {
			get;
		}
		string Level92 {
			get;
		}
		string Level93 {
			get;
		}
		string Level94 {
			get;
		}
		string Level95 {
			get;
		}
		string Level96 {
			get;
		}
		string Level97 {
			get;
		}
		string Level98 {
			get;
		}
		string Level99 {
			get;
		}
		string Level100 {
			get;
		}
		string LevelEXTRA {
			get;
		}

		string Events {
			get;
		}

		string EndsIn {
			get;
		}

		string StartsIn {
			get;
		}

		string OneDay {
			get;
		}

		string WelcomeBack {
			get;
		}

		string ReturnBonus {
			get;
		}

		string DailyReward {
			get;
		}

		string Completed {
			get;
		}

		//notifications

		string NotificationEnergyFullBody {
			get;
		}

		string NotificationEnergyFullAction {
			get;
		}

		/// <summary>
		/// Each notification has a Body and an Action member, declared in pairs. A new notification
		/// needs both members added together.
		/// </summary>
		string NotificationComeBack3Body {
			get;
		}

		string NotificationComeBack3Action {
			get;
		}

		string NotificationComeBack7Body {
			get;
		}

		string NotificationComeBack7Action {
			get;
		}

		//achievements

		string CompletedMessage {
			get;
		}

		string ClaimMessageReward {
			get;
		}

		//ratings

		string RateTitle {
			get;
		}

		string RateDescription {
			get;
		}

		string Rate {
			get;
		}

		string RateNotNow {
			get;
		}

		string RateNever {
			get;
		}

		//force update

		string ForceUpdateTitle {
			get;
		}

		string ForceUpdateDesc {
			get;
		}

		string ForceUpdateButton {
			get;
		}

		//time machine

		string TimeMachine {
			get;
		}

		string TimeMachineRewardTitle {
			get;
		}

		string TimeMachineReward {
			get;
		}

		//tournaments

		string TournamentRules {
			get;
		}
		
		string TournamentRuleDiceNormalization {
			get;
		}
		
		string TournamentRuleEvolutionLevels {
			get;
		}
		
		string TournamentRuleScoreMultiplier {
			get;
		}
		
		string TournamentRuleMultiplierReset {
			get;
		}
		
		string GotIt {
			get;
		}
		
		string TournamentFriends {
			get;
		}

		string dailytournament {
			get;
		}

		string dailytournament2 {
			get;
		}

		string Tournament {
			get;
		}
		
		string Leaderboard {
			get;
		}
		
		string OngoingAttemptTitle {
			get;
		}
		
		string Dungeon {
			get;
		}
		
		string Cleared {
			get;
		}

		string DungeonFailed {
			get;
		}
		
		string PersonalBest {
			get;
		}
		
		string TournamentEndsIn {
			get;
		}
		
		string Highscore {
			get;
		}
		
		string Anonymous {
			get;
		}
		
		string HighscorePosition {
			get;
		}
		
		string HighscoreName {
			get;
		}
		
		string HighscoreScore {
			get;
		}
		
		string Score {
			get;
		}
		
		string PlayTournament {
			get;
		}
		
		string ContinueTournament {
			get;
		}
		
		string RestartTournament {
			get;
		}
		
		string ChooseYourTeam {
			get;
		}
		
		string TournamentResult {
			get;
		}
		
		string YourRewards {
			get;
		}
		
		string ClaimTournamentReward {
			get;
		}
		
		string NewHighscore {
			get;
		}
		
		string FirstPurchaseTitle {
			get;
		}
		
		string FirstPurchaseSubtitle {
			get;
		}
		
		string FirstPurchaseDescription {
			get;
		}

		string FirstPurchaseValueForMoney {
			get;
		}

		string LimitedTimeOffer {
			get;
		}

		string SpecialPurchase1Subtitle {
			get;
		}
		
		string SpecialPurchase2Subtitle {
			get;
		}
		
		string SpecialPurchase3Subtitle {
			get;
		}

		//daily

		string DailyLevel {
			get;
		}
		
		string DailyLevelEnter {
			get;
		}
		
		/// <summary>
		/// The seven short day names and the seven daily-level day names are separate members, one
		/// per weekday. Mapping a day value to a member is left to calling code.
		/// </summary>
		string MondayShort {
			get;
		}
		
		string TuesdayShort {
			get;
		}
		
		string WednesdayShort {
			get;
		}
		
		string ThursdayShort {
			get;
		}
		
		string FridayShort {
			get;
		}
		
		string SaturdayShort {
			get;
		}
		
		string SundayShort {
			get;
		}
		
		string DailyLevelMonday {
			get;
		}
		
		string DailyLevelTuesday {
			get;
		}
		
		string DailyLevelWednesday {
			get;
		}
		
		string DailyLevelThursday {
			get;
		}
		
		string DailyLevelFriday {
			get;
		}
		
		string DailyLevelSaturday {
			get;
		}
		
		string DailyLevelSunday {
			get;
		}
		
		string DailyLevelDifficulty {
			get;
		}
		
		string DailyLevelRewards {
			get;
		}

		//history

		string Episode01_Page01_Text01 {
			// Story text follows the pattern EpisodeNN_PageNN with a Text01 member and a Text02
			// pair split into _1 and _2. Episodes 1 and 2 have one page, episode 3 has two,
			// episode 4 has four and episode 5 has three. Page 4 of episode 4 has only Text01.
			get;
		}

		string Episode01_Page01_Text02_1 {
			get;
		}

		string Episode01_Page01_Text02_2 {
			get;
		}

		string Episode02_Page01_Text01 {
			get;
		}

		string Episode02_Page01_Text02_1 {
			get;
		}

		string Episode02_Page01_Text02_2 {
			get;
		}

		string Episode03_Page01_Text01 {
			get;
		}

		string Episode03_Page01_Text02_1 {
			get;
		}

		string Episode03_Page01_Text02_2 {
			get;
		}

		string Episode03_Page02_Text01 {
			get;
		}
		
		string Episode03_Page02_Text02_1 {
			get;
		}
		
		string Episode03_Page02_Text02_2 {
			get;
		}

		string Episode04_Page01_Text01 {
			get;
		}

		string Episode04_Page01_Text02_1 {
			get;
		}

		string Episode04_Page01_Text02_2 {
			get;
		}

		string Episode04_Page02_Text01 {
			get;
		}
		
		string Episode04_Page02_Text02_1 {
			get;
		}
		
		string Episode04_Page02_Text02_2 {
			get;
		}

		string Episode04_Page03_Text01 {
			get;
		}
		
		string Episode04_Page03_Text02_1 {
			get;
		}
		
		string Episode04_Page03_Text02_2 {
			get;
		}
		
		string Episode04_Page04_Text01 {
			get;
		}

		string Episode05_Page01_Text01 {
			get;
		}
		
		string Episode05_Page01_Text02_1 {
			get;
		}
		
		string Episode05_Page01_Text02_2 {
			get;
		}

		string Episode05_Page02_Text01 {
			get;
		}
		
		string Episode05_Page02_Text02_1 {
			get;
		}
		
		string Episode05_Page02_Text02_2 {
			get;
		}

		string Episode05_Page03_Text01 {
			get;
		}
		
		string Episode05_Page03_Text02_1 {
			get;
		}
		
		string Episode05_Page03_Text02_2 {
			get;
		}
	
		//custom replacers

		string ShardAmount(int amount);

		/// <summary>
		/// From here on, methods take the values that belong inside the text. The interface fixes
		/// only parameter types and order, not wording, formatting or where each value appears.
		/// </summary>
		string FirstPurchaseDiceHunts(int amount);

		/// <summary>
		/// Several methods take a level number as an int: this one, AvailableAtLevel, Level,
		/// LevelShort, NewLevel and LevelGeneric. They are separate members, so the right one must
		/// be picked for each screen.
		/// </summary>
		string PlayerLevelRequired(int level);

		string LevelGeneric(int level);
		
		//custom replacers - stat descriptions

		string ShieldSkillDescription2(string multiplier);
		
		/// <summary>
		/// The shield multiplier is passed as a string, not as a number. The caller formats it
		/// first and so decides decimals and symbols; the implementation only places the text it
		/// receives.
		/// </summary>
		string ShieldSkillDescription3(string multiplier);
		
		string ShieldSkillDescription4(string multiplier);

		/// <summary>
		/// The lock count is an int, unlike the string-typed shield multipliers just above, so here
		/// the number's formatting is left to the implementation.
		/// </summary>
		string ConstrictionSkillDescription(int locks);

		/// <summary>
		/// Both arguments are strings, so passing them in the wrong order still compiles. Damage
		/// comes first and the adjacent value second, in both the basic and the advanced fireball
		/// descriptions.
		/// </summary>
		string FireballSkillBasicDescription(string damage, string adjacent);

		string FireballSkillAdvancedDescription(string damage, string adjacent);

		/// <summary>
		/// This signature mixes a preformatted damage string with an int drain amount. Only the
		/// damage part can carry caller-chosen formatting.
		/// </summary>
		string DrainLifeSkillDescription(string damage, int drain);

		string CleaveSkillDescription(string amount);

		string LightningSkillDescriptionChain0(string damage);

		/// <summary>
		/// Here the count comes first and the damage string second, the reverse of the damage-first
		/// order used by the fireball and drain life methods.
		/// </summary>
		string RainOfArrowsSkillDescription(int targets, string damage);

		string ScreechSkillDescription(int extraStuns);

		string RegenerateSkillDescriptionBasic(int regenerate);

		/// <summary>
		/// The three fire shield variants share the signature armor then damage. Both are ints, so
		/// swapped arguments compile without warning and give wrong text.
		/// </summary>
		string FireShieldSkillDescription1(int armor, int damage);
		string FireShieldSkillDescription2(int armor, int damage);
		string FireShieldSkillDescription3(int armor, int damage);

		string HeckleSkillDescription11(int countdownIncrease);

		string HealPlayerSkillDescription(int heal);

		string FrostBreathSkillDescriptionBasic(int damage);

		string FrostBreathSkillDescriptionAdvanced(int damage);

		/// <summary>
		/// Armor damage comes before health damage. Both are ints, so the compiler cannot catch a
		/// swapped call such as passing health damage of 5 as the first argument.
		/// </summary>
		string CorrodeSkillDescription(int armorDamage, int healthDamage);

		//custom replacers - resources

		string EnergyCount(int energy);

		string GoldCount(int gold);

		/// <summary>
		/// The resource label arrives as text and the count as an int. The implementation combines
		/// the two, so the label should already be in the display language.
		/// </summary>
		string ResourceCount(string resource, int count);

		string PurchaseEnergy(int amount);

		/// <summary>
		/// Same order as ResourceCount: resource text first, amount second.
		/// </summary>
		string PurchaseResources(string resource, int amount);

		/// <summary>
		/// Like NotEnoughEnergy, the shortfall is worked out by the caller and passed in unchanged.
		/// </summary>
		string MissingDiamonds(int missing);

		string AvailableAtLevel(int level);

		string DiamondCount(int count);

		string PurchaseDiamonds(int amount);

		string SpendDiamondsToFillEnergy(int cost);

		string ExtraHealth(int heal);

		string ExtraAttacks(int attacks);

		/// <summary>
		/// This is the only resource-style method taking a float. Rounding and how many decimals
		/// appear are decided by the implementation, so a multiplier of 1.5 may show differently
		/// depending on it.
		/// </summary>
		string ExtraDamage(float multiplier);

		string MoreHealth(int health);

		string EnemiesLeft(int enemies);

		string Level(int level);

		string LevelShort(int level);

		string TournamentLevel(int levelNum);

		/// <summary>
		/// The three tournament score methods each take one int score, and the three are kept apart
		/// so that each kind of score can be worded differently.
		/// </summary>
		string TournamentHealthScore(int score);

		string TournamentUnscathedScore(int score);

		string TournamentLevelClearedScore(int score);

		/// <summary>
		/// The number of free rolls is passed as an int, so any wording that depends on count is
		/// handled inside the implementation.
		/// </summary>
		string GachaRollFree(int rolls);

		string NewLevel(int level);

		//custom replacers - play occupant info

		string OccupantInfoStat(int current, int max);

		//custom replacers - play occupant skills

		string OccupantSkillBombTrapInstantDesc(int damage);

		/// <summary>
		/// Every occupant skill description method from here to the end of this group takes a
		/// single int, named either damage or amount.
		/// </summary>
		string OccupantSkillDrainLifeDesc(int damage);
		
		string OccupantSkillFireBoltHatchlingDesc(int damage);
		
		string OccupantSkillFireBoltYoungDesc(int damage);

		string OccupantSkillFireBoltStrongDesc(int damage);

		string OccupantSkillHealDesc(int amount);
		
		string OccupantSkillHealSmallDesc(int amount);
		
		string OccupantSkillLightningBoltDesc(int damage);
		
		string OccupantSkillCleaveOrcDesc(int damage);
		
		string OccupantSkillCleaveOrcBossDesc(int damage);

		string OccupantSkillLightningBoltWizardBossDesc(int damage);

		string OccupantSkillDrainLifeStrongDesc(int damage);

		string OccupantSkillRedDragonBossDesc(int damage);

		string OccupantSkillAvalancheLargeDesc(int damage);
	
		string OccupantSkillAvalancheSmallDesc(int damage);

		string OccupantSkillFrostBreathDesc(int damage);

		string OccupantSkillFrostBreathStrongDesc(int damage);

		//custom replacers - energy timer

		string Days(int days);

		/// <summary>
		/// Each time unit has its own method taking an int. Splitting a duration into days, hours,
		/// minutes and seconds, such as 3700 seconds into 1 hour, 1 minute and 40 seconds, is the
		/// caller's job.
		/// </summary>
		string Hours(int hours);
		
		string Minutes(int minutes);
		
		string Seconds(int seconds);

		//custom replacers - acquisition

		string OfferMultiplier(int multiplier);

		/// <summary>
		/// Both percentage methods take an int. The interface does not restrict its sign or range.
		/// </summary>
		string OfferPlusPercentage(int percentage);

		string OfferMinusPercentage(int percentage);

		//custom replacers - editor time strings

		string MinutePrecision {
			// This property pairs with FormatMinutePrecision below. The method receives seconds as
			// a float, so fractional seconds reach the implementation, which decides how to round
			// them to minutes.
			get;
		}
		
		/// <summary>
		/// The input is in seconds even though the text is minute-precision. A caller holding
		/// minutes must multiply by 60 before calling.
		/// </summary>
		string FormatMinutePrecision(float seconds);
		
		string HourPrecision {
			// This property pairs with FormatHourPrecision below, which also takes seconds as a
			// float. A caller holding hours must multiply by 3600 first, for example passing 7200
			// for two hours.
			get;
		}
		
		string FormatHourPrecision(float seconds);
	
	}

}
