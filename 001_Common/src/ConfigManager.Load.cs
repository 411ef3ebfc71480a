/*
 * Returns the first entry in Assets that is of type T and has the given name; when Assets is null
 * or holds no match, it loads CONFIG_URL_ROOT + name from Resources.
 */
using UnityEngine;

public partial class ConfigManager {
    //配置先从 config/main_config 包里找，没有再读 Resources/Config/<name>（init 时包还没加载）
    static T Load<T>(string name) where T : Object {
        if (Assets != null) {
            foreach (Object asset in Assets) {
                if (asset is T && asset.name == name) return (T)asset;
            }
        }
        return Resources.Load<T>(CONFIG_URL_ROOT + name);
    }
}
