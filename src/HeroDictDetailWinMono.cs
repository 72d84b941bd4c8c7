using System.Collections.Generic;
using UnityEngine;
using UI.Controller;

/// <summary>
/// A hero card, from the collection or the recruit list: frame, avatar and kind of the selected
/// hero, its name, level, description and skills (the ones its phase has opened lit), and the
/// fragments the player holds. A hero without uuid is not owned and shows grayed. Close or a tap
/// on the background closes it.
/// </summary>
public class HeroDictDetailWinMono : BaseMono
{
    private const string _container = "Container";

    private HeroDictDetailWinController _controller;

    private Transform[] _tfSkillCells = new Transform[4];

    protected override void ReplaceAwake()
    {
        _controller = UIManager.GetControler<HeroDictDetailWinController>();
        for (int i = 0; i < _tfSkillCells.Length; i++)
        {
            _tfSkillCells[i] = FindTransform(_container + "/skillLayer/skill_" + i);
        }
        UIEventListener.Get(FindGameObject(_container + "/btnClose")).onClick = OnCloseCall;
        UIEventListener.Get(FindGameObject("bg")).onClick = OnCloseCall;
        UpdateWin();
    }

    public void UpdateWin()
    {
        HeroData.HeroCell hero = _controller.SelectHero;
        if (hero == null || hero.Config == null)
        {
            return;
        }
        int phase = UtilTools.GetPhaseType(hero.phase);
        FindComponent<UISprite>(_container + "/hero/panel").spriteName = "hero_icon_bg_" + (phase == 4 ? 3 : phase);
        UISprite icon = FindComponent<UISprite>(_container + "/hero/icon");
        icon.spriteName = hero.Config.avatar;
        if (hero.uuid == null)
        {
            UtilTools.SetGray(icon.transform, true);
        }
        else
        {
            UtilTools.RevertGray(icon.transform, true, true);
        }
        FindComponent<UISprite>(_container + "/hero/type").spriteName = UtilTools.GetPropIconStr(hero.Config.hero_prop);
        FindComponent<UILabel>(_container + "/name").text = hero.Config.name;
        FindComponent<UILabel>(_container + "/lv").text = string.Format(GameText.GetStr("dog_level"), hero.Lv);
        FindComponent<UILabel>(_container + "/desc").text = hero.Config.desc;
        FindComponent<UILabel>(_container + "/piece/num").text = "x " + GameDataMgr.BOX_SHOP.PrieceNum(hero.heroID);

        List<ObjectSkillConfigItem> skills = hero.GetSkillDicts();
        for (int i = 0; i < _tfSkillCells.Length; i++)
        {
            _tfSkillCells[i].gameObject.SetActive(i < skills.Count);
            if (i < skills.Count)
            {
                _tfSkillCells[i].Find("icon").GetComponent<UISprite>().spriteName = skills[i].icon;
                _tfSkillCells[i].Find("name").GetComponent<UILabel>().text = skills[i].name;
                _tfSkillCells[i].Find("desc").GetComponent<UILabel>().text = skills[i].desc;
                _tfSkillCells[i].Find("lock").gameObject.SetActive(i >= phase);
            }
        }
    }

    private void OnCloseCall(GameObject sender)
    {
        _controller.GoBack();
    }

    public void DestoryCallBack()
    {
    }
}
