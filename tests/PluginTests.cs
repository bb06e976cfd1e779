using System;
using UnityEngine;
using Xunit;

// The plug-in stand-ins (SimpleJSON, Messenger, Spine, ObscuredTypes) driven through the game's own classes.
[Collection("Player")]
public class PluginTests
{
    [Fact]
    public void NoticeDataParsesNoticeJsonNewestFirst()
    {
        var data = new NoticeData();
        data.Init("{ \"notice\": [ {\"id\":\"3\",\"title\":\"Old\",\"content\":\"a\"},\n"
            + " {\"id\": 4, \"title\": \"New \\\"one\\\"\", \"content\": \"b\\nc\\u0021\"} ] }");

        // The JSON lists id 3 before id 4 but the notices come out with 4 first, and an id given
        // as a string or as a number parses the same.
        Assert.Equal(2, data.notices.Count);
        Assert.Equal(4, data.notices[0].id);
        Assert.Equal("New \"one\"", data.notices[0].title);
        Assert.Equal("b\nc!", data.notices[0].text);
        Assert.Equal(3, data.notices[1].id);
        Assert.Equal("Old", data.notices[1].title);
    }

    [Fact]
    public void MessengerBroadcastReachesCameraManagerWhileEnabled()
    {
        Player.Reset();
        var go = new GameObject("uiCamera");
        // The object stays inactive while its components are added, so _uiCamera is set before
        // Unity runs the manager's enable callbacks.
        go.SetActive(false);
        var cam = go.AddComponent<UICamera>();
        var mgr = go.AddComponent<_2DUICameraManager>();
        mgr._uiCamera = cam;
        go.SetActive(true);

        Messenger.Broadcast(NotiConst.chapater_level_start.ToString());
        Assert.False(cam.enabled);
        Messenger.Broadcast(NotiConst.chapater_level_end.ToString());
        Assert.True(cam.enabled);

        // Once the object is inactive, the level-start broadcast no longer turns the camera off.
        go.SetActive(false);
        Messenger.Broadcast(NotiConst.chapater_level_start.ToString());
        Assert.True(cam.enabled);
    }

    [Fact]
    public void SpineClipCompletesOverFramesAndYuehuiGoesBackToIdle()
    {
        Player.Reset();
        var go = new GameObject("yuehui");
        go.SetActive(false);
        var skeleton = go.AddComponent<SkeletonAnimation>();
        go.AddComponent<Yuehuispineanim>().skeletonAnimation = skeleton;
        go.SetActive(true);
        Assert.Equal("idle", skeleton.AnimationName);
        Assert.True(skeleton.ignoreTimeScale);

        int clicks = 0;
        Action onClick = () => clicks++;
        Messenger.AddListener(NotiConst.uiLogiv_yuehuiclick_Signal.ToString(), onClick);
        go.SendMessage("OnClick");
        Messenger.RemoveListener(NotiConst.uiLogiv_yuehuiclick_Signal.ToString(), onClick);
        Assert.Equal(1, clicks);
        Assert.Equal("animation", skeleton.AnimationName);

        // Each clip of the art-less skeleton lasts one second (30 frames).
        Player.Step(20);
        Assert.Equal("animation", skeleton.AnimationName);
        // 20 and then 11 frames make 31, one past the clip's 30, so the clip has ended and yuehui
        // is back on idle.
        Player.Step(11);
        Assert.Equal("idle", skeleton.AnimationName);
    }

    [Fact]
    public void ObscuredConfigRowKeepsItsValues()
    {
        // The columns give id 7, suit_id 101, parts_num 2, hp 1.5 and crit_multi 2.25.
        var row = new Cfg_Suit_Equip_Pro("7,101,2,1.5,20,0,0,0,0,0,0,0,2.25".Split(','));

        Assert.Equal(7, (int)row.id);
        // Adding 0 reads parts_num through its implicit conversion to a number.
        Assert.Equal(2, row.parts_num + 0);
        Assert.Equal(1.5f, (float)row.hp);
        Assert.Equal("1.5", row.hp.ToString());
        Assert.Equal("101", row.suit_id.ToString());
        // 2.25 times 2 parts gives 4.5.
        Assert.Equal(4.5f, row.crit_multi * row.parts_num);
    }
}
