// Ids of texts in cfg_errcode (GameTools.GetErrCodeText) that panels name instead of writing the number, and
// the friend state the friend list names. Only TEXT_8043 has its number in a file; the others take free ids
// from 9900 on (an id without a row reads as an empty text), with room for the unit types added to
// hero_bingzhong_0 and EctypeMainUI_ClassType_1.

public enum ERR_CODE
{
    fightSChar = 9900,
    fightASC = 9901,
    fightChange = 9902,
    refactorhero_open_check = 9903,
    hero_bingzhong_0 = 9910,
}

public class ErrorCodeTip
{
    public const int EctypeMainUI_ClassType_1 = 9920;
}

public enum ErrorId
{
    NoSoul = 9930,
    NoSoulTip = 9931,
    hezi = 9932,
    qxqs = 9933,
    qxjy = 9934,
    jsyqjx_nbslqjbzszd = 9935,
    maxDurableRepaired = 9936,
    juji = 9937,
    paoliu = 9938,
    zhuangjia = 9939,
    sheji = 9940,
    duancheng = 9941,
}

public enum ErrorIndex
{
    TEXT_8043 = 8043,
}

public class LOGIN_SYNC
{
    public const int N_CUSTOM_ENTERSTATE = 1;
}
