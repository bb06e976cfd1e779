/*
 * Holds the mail screen state: raw proto mails, the subset with rewards, their MailVo view records
 * and the current index. It also stores a scroll position and offset, so the select panel can be
 * restored.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

/// <summary>
/// 邮件模块的数据模型
/// </summary>
public class MailModel
{
    //操控那条邮件
    public MailVo curOpenMainVo;
    public List<Mail> mailProto = new List<Mail>();
    public List<Mail> mailHasRewardProto = new List<Mail>();
    public int currIndex = 0;
    public List<MailVo> mailVos = new List<MailVo>();

    //sv_SelectMailModulePanle
    public Vector3 sv_PosSelectMailModulePanle = Vector3.zero;
    public Vector2 sv_offsetSelectMailModulePanle = Vector2.zero;
    
}


/// <summary>
/// Display record for one mail. States 0-2 cover mails without attachments and 3-5 mails with
/// attachments, each set covering unread, read but unclaimed, and claimed.
/// </summary>
public class MailVo {
    public enum MailState {
        MailNoRead = 0,     // 未读
        MailReadNoGet = 1,     // 已读 未领
        MailReadGet = 2,       // 已读 已领
        MailNoReadAttach = 3,   // 未读 有附件
        MailReadNoGetAttach = 4,  // 已读 有附件 未领
        MailReadGetAttach = 5   // 已读 有附件 已领
    }

    public string subject;
    public MailState mailState;
    public int mailIndex;
    public MailPanel parent;
    public int readTime;

    public int type;
}
