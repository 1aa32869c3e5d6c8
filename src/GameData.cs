using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// The layout of Resources/GameData.json. currents: each manager's current item id(s) in a new game
/// (0 = empty slot).
/// </summary>
public class GameData
{
    public List<Item> items;
    public List<RoleAttr> roles;
    public List<ShipConfig> ships;
    public List<PetConfig> pets;
    public List<HatConfig> hats;
    public List<BackpackConfig> backpacks;
    public List<EquipmentConfig> equipments;
    public List<CompanionConfig> companions;
    public Dictionary<string, int[]> currents;
    public List<PayConfigItem> payConfigs;
    public List<AdditionItem> additions;
    public List<StoreItemModel> storeItems;
    public VipMessage vip;
    public Dictionary<string, int> intParams;
    public List<PayGift> payGifts;

    static GameData s_data;

    /// <summary>
    /// Read from the file once; every manager shares it.
    /// </summary>
    public static GameData Load()
    {
        if (s_data == null)
            s_data = JsonSerializer.Deserialize<GameData>(Resources.Load<TextAsset>("GameData").text,
                new JsonSerializerOptions { IncludeFields = true });
        return s_data;
    }
}
