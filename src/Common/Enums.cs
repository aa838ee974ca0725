/*
 * The enumerations the client, its libraries and the vendor API share. Members are named as their
 * uses name them; where code compares with < or >=, the order of the members is the order of rank.
 */
namespace Common
{
    /// <summary>
    /// 客户端类型（免费版在前，未设置的值即免费版）
    /// </summary>
    public enum ClientType { 免费版, 收费版, 验证版 }

    /// <summary>
    /// 客户端与服务端通信的动作，EnumPlus.GetValue 取其名称作为 action
    /// </summary>
    public enum IOAction
    {
        send_bug, send_hadreg, send_reg, send_login, Send_UpdateUserInfo, send_site, send_delurl, send_bindurl,
        send_urlrate, get_UrlList, send_includeurl, get_includeurl, send_includecheck, send_keywords,
        send_keywords_rank_update, get_keywords, send_updatekeywords, send_delegateseo, get_delegateseo,
        send_updatedelegatekey, get_keydelegaterecord, send_renewalkeydelegate, send_addenddaykeydelegate,
        send_norankkeyword, get_norankkeyword, send_linkrevisit, get_linkrevisit, send_AgentRecharge, get_messageList
    }

    public enum BugProduct { 客户端, 类库 }

    public enum IncludeType { 快速收录, 超级收录, 快照更新, 反链回访 }

    public enum KeywordType { 普通关键词, 独立关键词, PC端, PC端快照 }

    public enum KeywordsType { 全部状态, 正在优化, 停止优化, 已经删除, 案例查询 }

    public enum GetKeywordsType { GetKeywords }

    public enum UpdateKeywordsAction { 优化, 续期, 停止, 删除 }

    public enum KeyDelegateStatus { 优化中, 已达标, 未达标, 已完成 }

    public enum KeyDelegateKeyType { 普通查假, 查询劫持 }

    public enum LinkType { 全部, 内链, 外链 }

    public enum Engine { baidu, google, sogou, soso, youdao, bing, so }

    public enum EngineName { 百度, 谷歌, 奇虎360 }

    public enum DateType { day, week, month, all }

    public enum NoRankKeyWordType { 正常, 四小时恢复 }

    public enum PayUnitType { 积分, 余额 }

    public enum UserLevel { 免费用户, 企业用户 }

    /// <summary>
    /// 角色，按权限由低到高排列
    /// </summary>
    public enum UserRole { 普通用户, 高级用户, 网站主, 销售, 销售经理, 管理员, 系统管理员 }

    public enum SiteType { 独立网站, 无规则 }

    public enum UrlView { Full, Part }

    public enum ClientPannelName { index, sites, keywords, tools, delegateSeo, linkexchange }

    public enum TreeNodeType { }

    public enum LicenseProduct { }
}
