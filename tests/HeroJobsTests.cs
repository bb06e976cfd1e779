using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// The heroine panels from the hub's jiniangB, with the replies fed as the server sends them.
public class HeroJobsTests
{
    const string Souls = "MainScene/jiniangjiemian(Clone)/soulGrid/";
    const string Detail = "MainScene/jiniangshuxingjiemian(Clone)/";

    static CacheUnit Soul(long id, int soulId, int level, int quality, string equips = "0,0,0,0,0,0")
    {
        return new CacheUnit() { optType = 1, soul = new CacheSoul() { id = id, soulId = soulId, level = level, quality = quality, equips = equips,
            skill_lv_1 = 1, skill_lv_2 = 1, skill_lv_3 = 1, skill_lv_4 = 1, skill_lv_5 = 1 } };
    }

    static CacheUnit Item(long id, int itemId, int num, long owner = 0, int level = 0)
    {
        return new CacheUnit() { optType = 1, item = new CacheItem() { id = id, itemId = itemId, num = num, ownerId = owner, level = level } };
    }

    // Ann with gold, Aria (3101, quality 2, level 10) and Brina (5103, quality 1, level 8); fragments: 15 of Aria's,
    // 45 of Dora's (1205, needs 40), 25 of Brina's; five small EXP potions, six common pieces (const 54: 10108); Aria
    // wears the blade 801 of suit 1, the bag holds its armour 808, shield 809 and a blade 810 of level 3.
    static MainUI EnterWithHeroes(int gold = 5000)
    {
        return EnterMainScene(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, vipLv = 3, gold = gold } },
            Soul(501, 3101, 10, 2, "801,0,0,0,0,0"), Soul(502, 5103, 8, 1),
            Item(802, 10201, 15), Item(803, 10204, 45), Item(804, 20201, 5), Item(806, 10202, 25), Item(807, 10108, 6),
            Item(801, 10001, 1, owner: 501), Item(808, 10002, 1), Item(809, 10003, 1), Item(810, 10001, 1, level: 3));
    }

    static string Text(string path)
    {
        return Program.Find(path).GetComponent<UILabel>().text;
    }

    static void OpenHero(string soulId)
    {
        if (!Panel(PANEL_ID.MainScene_SoulPanel).isVisable) UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Click(Souls + soulId);
        Player.Step(2);
    }

    // jiniangB lists the heroine who can be built first, then the owned ones; a filter keeps one type; the
    // build asks for the gold, sends 57 and the reply (after the cache adds her) shows her and lists her as owned.
    [Fact]
    public void SoulPanelListsHeroesAndBuildsOneFromFragments()
    {
        EnterWithHeroes();
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Assert.True(Panel(PANEL_ID.MainScene_SoulPanel).isVisable);
        Assert.Equal("45/40", Text(Souls + "1205/notHas/progressLabel"));
        Assert.Equal("Lv10", Text(Souls + "3101/has/leveltxt"));
        Assert.Equal("Lv8", Text(Souls + "5103/has/leveltxt"));
        Assert.Null(Program.Find(Souls + "6202"));  // neither owned nor enough fragments
        Assert.Null(Program.Find(Souls + "jiniang"));  // the slots past the list are hidden

        Click("MainScene/jiniangjiemian(Clone)/Pistoler");  // type 4: Brina only
        Assert.NotNull(Program.Find(Souls + "5103"));
        Assert.Null(Program.Find(Souls + "5103/notHas"));  // Dora's slot, reused: her progress is hidden
        Assert.Null(Program.Find(Souls + "3101"));
        Assert.Null(Program.Find(Souls + "1205"));
        Click("MainScene/jiniangjiemian(Clone)/Sniper");  // type 6: Dora and Aria
        Assert.NotNull(Program.Find(Souls + "1205"));
        Assert.NotNull(Program.Find(Souls + "3101"));
        Assert.Null(Program.Find(Souls + "5103"));
        Click("MainScene/jiniangjiemian(Clone)/All");

        Click(Souls + "1205");
        Player.Step(1);
        Assert.Equal("Are you sure? #8135: 4000", Last<ConfirmPanel>().txtDesc.text);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(1205, ReadRequest<CreateSoulRequest>(57).soulId);

        CacheResponse added = new CacheResponse();
        added.cache.Add(Soul(503, 1205, 1, 4));
        Reply(2015, added);
        Reply(2057, new CreateSoulResponse());
        Player.Step(2);
        Assert.Equal("Dora", Text("MainScene/GetSoulPanel(Clone)/nameText"));
        Assert.Equal("Lv1", Text(Souls + "1205/has/leveltxt"));
        Close();
    }

    // Without the gold of compose_gold the build offers the gold purchase (2041) and sends nothing.
    [Fact]
    public void BuildWithoutGoldOffersToBuyGold()
    {
        EnterWithHeroes(gold: 100);
        UICamera.Click(HubButton("jiniangB"));
        Player.Step(2);
        Click(Souls + "1205");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Player.Step(1);
        Assert.Equal("Are you sure? #2041", Last<ConfirmPanel>().txtDesc.text);
        Assert.Equal(0, ((MainScene_SoulPanel)Panel(PANEL_ID.MainScene_SoulPanel)).nowCreateSoul);
        Close();
    }

    // The server's cache push that sets fields of a heroine (optType 2).
    static void SetSoul(CacheSoul changed)
    {
        CacheResponse set = new CacheResponse();
        set.cache.Add(new CacheUnit() { optType = 2, soul = changed });
        Reply(2015, set);
    }

    // The same push written out field by field (tag, value), as a server that also sends the zeros does (protobuf-net
    // leaves a field at its default out).
    static void SetSoulFields(params long[] tagValues)
    {
        SetFields(2, tagValues);
    }

    // unitTag: 2 a heroine, 3 an item.
    static void SetFields(int unitTag, params long[] tagValues)
    {
        System.Collections.Generic.List<byte> soul = new System.Collections.Generic.List<byte>();
        for (int i = 0; i < tagValues.Length; i += 2) { Varint(soul, tagValues[i] << 3); Varint(soul, tagValues[i + 1]); }
        System.Collections.Generic.List<byte> unit = new System.Collections.Generic.List<byte>() { 1 << 3, 2, (byte)(unitTag << 3 | 2) };
        Varint(unit, soul.Count);
        unit.AddRange(soul);
        System.Collections.Generic.List<byte> cache = new System.Collections.Generic.List<byte>() { 1 << 3 | 2 };
        Varint(cache, unit.Count);
        cache.AddRange(unit);
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(2015, 0, cache.ToArray());
    }

    static void Varint(System.Collections.Generic.List<byte> to, long v)
    {
        for (; v >= 0x80; v >>= 7) to.Add((byte)(v | 0x80));
        to.Add((byte)v);
    }

    // Level up: a click on a potion sends 53 (one potion for the heroine) and holds further sends; the reply
    // after the cache's new level and EXP frees the sends and shows them.
    [Fact]
    public void PotionLevelsTheHeroUp()
    {
        EnterWithHeroes();
        OpenHero("3101");
        MainScene_HeroDetailPanel detail = (MainScene_HeroDetailPanel)Panel(PANEL_ID.MainScene_HeroDetailPanel);
        Assert.True(detail.isVisable);
        Assert.Equal("Aria", detail.heroName.text);
        Assert.Equal("5", Text(Detail + "tabs/LevelUpView/yaoshui/num"));
        Assert.Equal("Single exp #504: 100", Text(Detail + "tabs/LevelUpView/yaoshui/singleExp"));

        Click(Detail + "tabs/LevelUpView/yaoshui/button");
        UpSoulLvRequest up = ReadRequest<UpSoulLvRequest>(53);
        Assert.Equal(new long[] { 501, 804, 1 }, new long[] { up.rsId, up.id, up.num });
        Assert.False(detail.bSendOk);
        Click(Detail + "tabs/LevelUpView/yaoshui/button");  // held until the reply

        SetSoul(new CacheSoul() { id = 501, level = 11, exp = 40 });
        Reply(2053, new UpSoulLvResponse());
        Assert.True(detail.bSendOk);
        Assert.Equal("Level:11", detail.progressTxt.text);
        Assert.Equal("Text #210311", Text(Detail + "tabs/LevelUpView/desLab"));
        Click(Detail + "tabs/LevelUpView/yaoshui/button");
        Assert.Equal(804, ReadRequest<UpSoulLvRequest>(53).id);  // the next one, not the held one
        Close();
    }

    // Remould: too few fragments (8036), then Brina's remould for 1000 gold sends 55 and its reply shows the
    // stats before and after; at the top quality the button only tips 8035.
    [Fact]
    public void RemouldRaisesQualityWithFragmentsAndGold()
    {
        EnterWithHeroes();
        OpenHero("3101");
        Click(Detail + "Reform");
        Assert.Equal("15 / 20", Text(Detail + "tabs/ReformView/sliderLab"));
        Click(Detail + "tabs/ReformView/reformB");
        Assert.Equal("Notice #8036", LastTip());
        Click(Detail + "fanghuiB");
        Player.Step(1);
        Click(Souls + "5103");
        Click(Detail + "Reform");
        Assert.Equal("25 / 10", Text(Detail + "tabs/ReformView/sliderLab"));

        Click(Detail + "tabs/ReformView/reformB");
        Player.Step(1);
        Assert.Equal("Are you sure? #8037: Brina 1000", Last<ConfirmPanel>().txtDesc.text);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(502, ReadRequest<RemouldSoulRequest>(55).id);
        ReformConfirmResult result = (ReformConfirmResult)Panel(PANEL_ID.ReformConfirmResult);
        SetSoul(new CacheSoul() { id = 502, quality = 2 });
        Reply(2055, new RemouldSoulResponse());
        Assert.True(result.isVisable);
        Assert.Equal(new[] { "Init hp #3103: 50", "  \u007F60", "Init atk #3104: 5", "  \u007F6" },
            new[] { result.initHp.text, result.curHp.text, result.initAtk.text, result.curAtk.text });  // cfg_soul growth at quality 1 and 2
        Assert.Equal("level2", ((MainScene_HeroDetailPanel)Panel(PANEL_ID.MainScene_HeroDetailPanel)).basePanel.normal_sprite[0].spriteName);

        SetSoul(new CacheSoul() { id = 502, quality = 5 });
        Click(Detail + "tabs/ReformView/reformB");
        Assert.Equal("Notice #8035", LastTip());
        Close();
    }

    // Strengthening (detail tab): with the heroine's and the common pieces of cfg_strengthening it asks, sends
    // 923, and the reply after the cache's new strength tips 3243 and names her +1; quality 1 allows none.
    [Fact]
    public void StrengtheningSpendsPiecesUpToTheQualityCap()
    {
        EnterWithHeroes();
        OpenHero("3101");
        Click(Detail + "Detail");
        Click(Detail + "tabs/AttributeInfoView/btnStrengthening");
        Player.Step(1);
        Assert.Equal("Text #3242", Last<ConfirmPanel>().txtDesc.text);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(501, ReadRequest<StrengtheningRequest>(923).soulDbId);
        SetSoul(new CacheSoul() { id = 501, strength = 1 });
        Reply(2923, new StrengtheningResponse());
        Assert.Equal("Notice #3243", LastTip());
        Assert.Equal("Aria +1", ((MainScene_HeroDetailPanel)Panel(PANEL_ID.MainScene_HeroDetailPanel)).heroName.text);
        Assert.Equal("1", Text(Detail + "tabs/AttributeInfoView/labStrengtheningLevelNum"));

        // Quality 2 allows one: the next press only tips.
        Click(Detail + "tabs/AttributeInfoView/btnStrengthening");
        Assert.Equal("Remould her to a higher quality before strengthening her further.", LastTip());
        Close();
    }

    static void OpenSkills(string soulId)
    {
        OpenHero(soulId);
        Click(Detail + "Skill");
        Player.Step(3);  // the skill items spawn over frames
    }

    // The skill tab lists her four skills; the button of skill 1 sends 58 (heroine, skill index) and the
    // reply after the cache's new skill level shows it.
    [Fact]
    public void SkillButtonLevelsTheSkillUp()
    {
        EnterWithHeroes();
        OpenSkills("3101");
        string slash = Detail + "tabs/HeroSkillView/grid/jineng1/";
        Assert.Equal(new[] { "Slash", "Lv.1", "1000", "Skill Piece" },
            new[] { Text(slash + "lableName"), Text(slash + "level"), Text(slash + "goldLabel"), Text(slash + "reqItemName") });
        Click(slash + "update_or_unlock_btn");
        SoulSkillUpRequest up = ReadRequest<SoulSkillUpRequest>(58);
        Assert.Equal(new long[] { 501, 1 }, new long[] { up.soulId, up.skillIdx });

        SetSoul(new CacheSoul() { id = 501, skill_lv_1 = 2 });
        Reply(2058, new SoulSkillUpResponse());
        Assert.Equal("Lv.2", Text(slash + "level"));
        Close();
    }

    // The next level's row of cfg_skill_value is checked before sending: the heroine's level (1047, Brina is 8 of
    // 10), then the gold (3228).
    [Fact]
    public void SkillLevelUpNeedsTheHeroLevelAndTheGold()
    {
        EnterWithHeroes(gold: 100);
        OpenSkills("5103");
        Click(Detail + "tabs/HeroSkillView/grid/jineng1/update_or_unlock_btn");
        Assert.Equal("Notice #1047: 10", LastTip());
        Click(Detail + "fanghuiB");
        Player.Step(1);
        OpenSkills("3101");
        Click(Detail + "tabs/HeroSkillView/grid/jineng1/update_or_unlock_btn");
        Assert.Equal("Notice #3228", LastTip());
        Close();
    }

    // Celes (level 29 keeps the tab locked, 32 opens it: const 114) prepares a re-roll (920, one left), the pushed values show
    // coloured by cfg_refactoring_attribute's band, accepting (921) makes them hers, none is left (3110 with the
    // next level), and the reset (922) clears them; a reset with nothing applied only tips 3189.
    [Fact]
    public void RefactorPreparesAcceptsAndResets()
    {
        EnterMainScene(new CacheUnit() { optType = 1, roler = new CacheRoler() { nickname = "Ann", level = 12, gold = 5000, diamond = 300 } },
            Soul(503, 6202, 29, 1));
        OpenHero("6202");
        Click(Detail + "Refactoring");  // its collider is off: the lock over it answers
        Assert.False(Panel(PANEL_ID.MainScene_HeroDetailPanel).basePanel.toggle[5].GetComponent<BoxCollider>().enabled);
        Click(Detail + "lock");
        Assert.Equal("Reform opens at soul level 30.", LastTip());  // no heroine of level 30 yet
        Assert.Null(Program.Find(Detail + "tabs/HeroRefactorView"));
        SetSoul(new CacheSoul() { id = 503, level = 32 });
        Click(Detail + "Detail");  // a tab switch looks again
        Click(Detail + "Refactoring");
        string view = Detail + "tabs/HeroRefactorView/";
        Assert.Equal(new[] { "1", "100~600", "1000" }, new[] { Text(view + "labRefactorSurplusNum"), Text(view + "labLeftRange"), Text(view + "labCostGoldNum") });
        Click(view + "resetingBtn");
        Assert.Equal("Notice #3189", LastTip());

        Click(view + "refactoringBtn");
        Assert.Equal(503, ReadRequest<RefactorPreparedRequest>(920).soulDbId);
        SetSoul(new CacheSoul() { id = 503, refactor_hp_prepared = 350, refactor_atk_prepared = 60, refactor_def_prepared = 5, refactor_light_resist_prepared = 12 });
        Reply(2920, new RefactorPreparedResponse());
        Assert.Equal(new[] { "[00C8FF]350[-]", "[FF8000]60[-]", "[ffffff]5[-]", "[00C800]12[-]" },
            new[] { Text(view + "labLeftAddNum"), Text(view + "labAttackAddNum"), Text(view + "labDefenseAddNum"), Text(view + "labLightResistanceAddNum") });
        Assert.NotNull(Program.Find(view + "randomUpBtn"));

        Click(view + "atcUpNum");
        RefactorRequest accept = ReadRequest<RefactorRequest>(921);
        Assert.Equal(new long[] { 503, (int)SoulRefactorAttributeType.Refactor_Attack }, new long[] { accept.soulDbId, accept.type });
        // CacheSoul tags: 1 id, 19 refactor_num, 20-23 prepared, 24-27 applied (hp, atk, def, light resist).
        SetSoulFields(1, 503, 19, 1, 20, 0, 21, 0, 22, 0, 23, 0, 24, 350, 25, 60, 26, 5, 27, 12);
        Reply(2921, new RefactorResponse() { type = (int)SoulRefactorAttributeType.Refactor_Attack });
        Assert.Equal("Notice #3112: 60", LastTip());
        Assert.Equal("[00ffff] + 60[-]", Text(view + "labAttackNum"));
        Assert.Null(Program.Find(view + "randomUpBtn"));
        Assert.Equal("0", Text(view + "labRefactorSurplusNum"));
        Click(view + "refactoringBtn");
        Assert.Equal("Notice #3110: 20", LastTip());

        Click(view + "resetingBtn");
        Player.Step(1);
        Click("MainScene/ConfirmPanelV2(Clone)/btnOK");
        Assert.Equal(503, ReadRequest<RefactorResetRequest>(922).soulDbId);
        SetSoulFields(1, 503, 19, 0, 24, 0, 25, 0, 26, 0, 27, 0);
        Reply(2922, new RefactorResetResponse());
        Assert.Equal("Notice #3191", LastTip());
        Assert.Equal("[00ffff] + 0[-]", Text(view + "labAttackNum"));
        Assert.Equal("1", Text(view + "labRefactorSurplusNum"));
        Close();
    }

    // The equip tab shows her blade; replace lists the level-3 blade and dresses it (51); one-key install
    // sends the bag's suit pieces (900), the reply shows the 3-piece suit bonus; the empty slots left have
    // nothing in the bag (2100); one-key remove (902) empties her.
    [Fact]
    public void EquipReplaceOneKeyInstallAndRemove()
    {
        EnterWithHeroes();
        OpenHero("3101");
        Click(Detail + "Equip");
        Player.Step(1);
        string view = Detail + "tabs/EquipInfoView/";
        Assert.Equal("Iron Blade", Text(view + "curEquipView/cname"));
        Assert.Equal("Text #2079: 20", Text(view + "curEquipView/equipProp"));

        Click(view + "curEquipView/replaceBtn");
        Player.Step(5);
        Assert.Equal("lv.3", Text(view + "replaceGrid/equipReplaceItem(Clone)/levelLab"));
        Click(view + "replaceGrid/equipReplaceItem(Clone)/installBtn");
        DressEquipRequest dress = ReadRequest<DressEquipRequest>(51);
        Assert.Equal(new long[] { 810, 501 }, new long[] { dress.equipDbId, dress.soulDbId });
        SetSoul(new CacheSoul() { id = 501, equips = "810,0,0,0,0,0" });
        SetFields(3, 1, 801, 7, 0);
        SetFields(3, 1, 810, 7, 501);
        Reply(2051, new DressEquipResponse());
        Assert.Equal("3", Text(view + "curEquipView/equipGrid/Level"));  // she wears the level-3 blade now

        Click(view + "OneKeyInstallBtn");
        // The suit's pieces in the bag, not those she wears: the level-0 blade comes back with armour and shield.
        Assert.Equal(new long[] { 801, 808, 809 }, ReadRequest<OneKeyEquipRequest>(900).equip_db_id.ToArray());
        SetSoul(new CacheSoul() { id = 501, equips = "801,808,809,0,0,0" });
        SetFields(3, 1, 810, 7, 0);
        SetFields(3, 1, 801, 7, 501);
        SetFields(3, 1, 808, 7, 501);
        SetFields(3, 1, 809, 7, 501);
        Reply(2900, new OneKeyEquipResponse());
        Assert.StartsWith("[ffff00]", Text(view + "curEquipView/suitPro#1"));  // three pieces: the 3-piece tier is reached
        Assert.StartsWith("[969696]", Text(view + "curEquipView/suitPro#2"));
        Click(view + "OneKeyInstallBtn");
        Assert.Equal("Notice #2100", LastTip());

        Click(view + "OneKeyRemoveBtn");
        Assert.Equal(501, ReadRequest<OneKeyUninstallRequest>(902).soulDbId);
        SetSoul(new CacheSoul() { id = 501, equips = "0,0,0,0,0,0" });
        Reply(2902, new OneKeyUninstallResponse());
        Assert.All(((MainScene_HeroDetailPanel)Panel(PANEL_ID.MainScene_HeroDetailPanel)).model.equipDetails, e => Assert.False(e.hasEquip));
        Assert.Null(Program.Find(view + "curEquipView"));  // no blade, props or suit lines left; the bag's blades to install
        Player.Step(5);
        Assert.NotNull(Program.Find(view + "installGrid/equipReplaceItem(Clone)"));
        Close();
    }
}
