/*
 * Central static access point for game configuration tables loaded from text assets by name. init
 * must run first: it eagerly loads the sensitive-word text, the variable config and the locale
 * table, and VarCfg stays null until then. Every other table is built on first access to its
 * property and cached for the rest of the run. LoadConfigText turns each name into the asset's
 * text, or an empty string when no asset is found, and hands it to the table's constructor.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏配置管理类
/// </summary>

public partial class ConfigManager {
    /// <summary>
    /// 游戏中使用的资源
    /// </summary>
    public static UnityEngine.Object[] Assets { get; set; }
    static string sensitiveWords; //屏蔽字Str

    public static string SensitiveWords {
        get {
            return sensitiveWords;
        }
    }
    static VarConfig varConfig; //初始化变量配置

    static ItemConfig itemConfig; //道具配置

    /// <summary>
    /// 取得道具配置表
    /// </summary>
    /// <returns></returns>
    public static ItemConfig ItemConfig {
        get {
            if(itemConfig == null) {
                // Built on first use. StoreConfig's setup reads it through
                // StoreConfigData.itemInfo, so touching StoreConfig also loads this table and the
                // dress table.
                itemConfig = new ItemConfig(LoadConfigText("itemConfig"));
            }
            return itemConfig;
        }
    }
    
    public static VarConfig VarCfg {
        get {
            return varConfig;
        }
    }

    static RandomNameConfig randomNameConfig; //随机姓名配置
    /// <summary>
    /// 取得随机姓名配置表
    /// </summary>
    public static RandomNameConfig RandomNameConfig {
        get {
            if(randomNameConfig == null) {
                randomNameConfig = new RandomNameConfig(LoadConfigText("randomNameConfig"));
            }
            return randomNameConfig;
        }
    }

    static StoreConfig storeConfig; //商店配置
    /// <summary>
    /// 获取商店配置表
    /// </summary>
    public static StoreConfig StoreConfig {
        get {
            if(storeConfig == null) {
                storeConfig = new StoreConfig(LoadConfigText("storeConfig"));
            }
            return storeConfig;
        }
    }
    static ElementDatabase elementDB; //衣服配置
    /// <summary>
    /// 获取衣服配置表
    /// </summary>
    public static ElementDatabase ElementsDB {
        get {
            if(elementDB == null) {
                // Unlike the other tables, the database is created empty and then filled by Load.
                elementDB = new ElementDatabase();
                elementDB.Load(LoadConfigText("dressConfig"));
            }
            return elementDB;
        }
    }

    private static QuestConfig questConfig; //任务配置
    /// <summary>
    /// 获取任务配置
    /// </summary>
    public static QuestConfig QuestConfig {
        get {
            if(questConfig == null) {
                questConfig = new QuestConfig(LoadConfigText("taskConfig"));
            }
            return questConfig;
        }
    }

    static SystemSettingConfig systemSettingConfig; //系统配置
    /// <summary>
    /// 获取系统配置
    /// </summary>
    public static SystemSettingConfig SystemSettingConfig {
        get {
            if(systemSettingConfig == null) {
                systemSettingConfig = new SystemSettingConfig(LoadConfigText("systemSetting"));
            }
            return systemSettingConfig;
        }
    }

    static CityConfig cityConfig;
    public static CityConfig CityConfig {
        get {
            if (cityConfig == null)
            {
                
                cityConfig = new CityConfig(LoadConfigText("citydata"));
            }
            return cityConfig;
        }

    }
    /// <summary>
    /// 初始化配置文件
    /// </summary>
    public static void init() {
        // Stored as raw text; any splitting of the word list is done by whoever reads
        // SensitiveWords.
        sensitiveWords = LoadConfigText("sensitiveWord");
        varConfig = new VarConfig(LoadConfigText("varConfig"));
        L10N.Init(LoadConfigText("locale"));
    }
    /// <summary>
    /// 加载配置文件（config文件夹）
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private static string LoadConfigText(string name) {
        TextAsset textAsset = Load<TextAsset>(name);
        // Unity's bool conversion is false for a null asset, so a missing config yields an empty
        // string instead of an exception here.
        if (textAsset)
        {
            return textAsset.text;
        }
        return string.Empty;
    }
    /// <summary>
    /// 配置文件根目录
    /// </summary>
    private static readonly string CONFIG_URL_ROOT = "Config/";

}
