/*
 * Keeps kingdom boss rows parsed by ConfigParse in two maps, one by id and one by internal id.
 * GetItem looks a row up by id. LocalName translates the stored name term through Utils.XLAT each
 * time it is read.
 */
using System.Collections.Generic;

public class KingdomBossStaticInfo
{
    [Config(Name="id")]
    public int id;

    [Config(Name="name")]
    public string name;

    [Config(Name="level")]
    public int BossLevel;

    public string LocalName
    {
        get { return Utils.XLAT(name); }
    }
}

public class Config_KingdomBoss
{
    Dictionary<int, KingdomBossStaticInfo> m_DataByID;
    Dictionary<int, KingdomBossStaticInfo> m_DataByInternalID;

    public void BuildDB(object result)
    {
        ConfigParse parse = new ConfigParse();
        parse.Parse<KingdomBossStaticInfo, int>(result as System.Collections.Hashtable, "id", out m_DataByID, out m_DataByInternalID);
    }

    /// <summary>
    /// Returns null for an unknown id. The maps are only assigned in BuildDB, so calling GetItem
    /// before BuildDB throws.
    /// </summary>
    public KingdomBossStaticInfo GetItem(int configId)
    {
        KingdomBossStaticInfo data;
        m_DataByID.TryGetValue(configId, out data);
        return data;
    }
}
