/*
 * Spawns the heroes shown on the home screen and drives their idle behaviour. ChangeEnable(true)
 * places one object per hero cell at the home positions, each with a NavMeshAgent, trigger
 * collider and rigidbody, then loads its model asynchronously. The model callback attaches a
 * HomeObjectAI whose AI node is stored and ticked every frame. Disabling the component calls
 * DoDeath on each HomeObjectAI under it and empties the node list.
 */
using System.Collections.Generic;
using UnityEngine;
using battleAI;
using HeroData;
using UI.Controller;

/// <summary>
/// 创建主界面上的模型
/// </summary>
public class HomeMgr : MonoBehaviour
{
    /// <summary>
    /// 序列号
    /// </summary>
    private int _homeIndex = 0;
    /// <summary>
    /// AI nodes of the spawned heroes; Update ticks each one whose access() returns true.
    /// </summary>
    private readonly List<AIBaseNode> _listAINodes = new List<AIBaseNode>();
    /// <summary>
    /// Collider radius; the agent uses 0.2 less, so its radius of 1.3 fits inside the 1.5 collider.
    /// </summary>
    private float _roleRadius = 1.5f;


    void Start()
    {
    }

    void Update()
    {
        for (int i = 0; i < _listAINodes.Count; i++)
        {
            if (_listAINodes[i] != null && _listAINodes[i].access())
            {
                _listAINodes[i].update();
            }
        }
    }

    /// <summary>
    /// Setting enabled to false runs OnDisable, which removes the heroes. Enabling while already
    /// enabled does not remove them, so new cells are added beside the old ones.
    /// </summary>
    public void ChangeEnable(bool isEnable, List<HeroCell> heroCell = null, int homeIndex = 0)
    {
        enabled = isEnable;
        if (isEnable)
        {
            _homeIndex = homeIndex;
            CreatObjectInFormation(heroCell);
        }
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        LoginOut();
        _listAINodes.Clear();
    }

    /// <summary>
    /// 通过阵型来创建游戏对象
    /// </summary>
    public void CreatObjectInFormation(List<HeroCell> heroCell)
    {
        // More heroes than home positions creates nothing at all.
        if (heroCell == null || heroCell.Count > GameFightMgr.GetHomeObjPos().Length)
        {
            return;
        }

        for (int i = 0; i < heroCell.Count; i++)
        {
            HeroCell objFormat = heroCell[i];
            Transform tfPos = GameFightMgr.GetHomeObjPos()[i];
            if (objFormat == null || tfPos == null)
            {
                continue;
            }
            // Hero i stands at home position i at 0.8 scale; null cells or positions are skipped.
            initHomeObject(objFormat.heroID.ToString(), tfPos, 0.8f);
        }
    }

    private void initHomeObject(string dictID, Transform posTrans, float fScale = 0.75f)
    {
        GameObject goPlayer = new GameObject(dictID);
        // Each home index shifts the row 100 units along x, e.g. index 2 places heroes 200 units
        // right of the base positions.
        goPlayer.transform.position = new Vector3(posTrans.position.x + 100 * _homeIndex, posTrans.position.y, posTrans.position.z);
        SetParent(goPlayer.transform);
        AddNavMeshAgent(goPlayer.transform);
        AddPhysicsComponent(goPlayer.transform);

        if (UserSetWinController.getSound() == 1)
        {
        }

        // The callback captures this call's goPlayer, dictID and fScale, so each model reaches its
        // own holder.
        Utils.Singleton<player.PlayerManager>.getInstance().createModel(dictID, delegate (player.Model model) {
            this.OnCreateModelEvent(model, goPlayer.transform, dictID, fScale);
        }, 1, false, null, new string[0]);
    }

    /// <summary>
    /// Adds one projector shadow 3 units up, facing down, with wider clipping and field of view
    /// than the battle shadow; it draws only on the Ground layer.
    /// </summary>
    void addShadowObject(Transform tf)
    {
        if (tf.Find("Shadow") != null)
        {
            return;
        }
        GameObject shadow = new GameObject("Shadow");
        if (shadow != null)
        {
            shadow.name = "Shadow";
            shadow.transform.parent = tf;
            shadow.transform.localPosition = new Vector3(0f, 3f, 0f);
            shadow.transform.localEulerAngles = new Vector3(90f, 0f, 0f);
            Projector projector = shadow.AddComponent<Projector>();
            if (projector != null)
            {
                projector.nearClipPlane = 1.22f;
                projector.farClipPlane = 9.08f;
                projector.fieldOfView = 31f;
                projector.material = Resources.Load("Materials/PlayerShadow") as Material;
                projector.ignoreLayers = ~(1 << LayerMask.NameToLayer("Ground"));
            }
        }
    }

    void SetParent(Transform tfTarget)
    {
        if (tfTarget == null)
        {
            return;
        }
        tfTarget.parent = transform;
    }

    void SetModelMat(player.Model modelData)
    {
        Color outlineColor = Color.black;

        Shader playerOutInShader = Shader.Find("Custom/BattlePlayerOutline");

        modelData.setShader(playerOutInShader);

        SkinnedMeshRenderer[] skinmeshs = modelData.ModelRootObj.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer s in skinmeshs)
        {
            Material[] mats = s.materials;
            foreach (Material mat in mats)
            {
                mat.SetFloat("_Outline", 0.0025f);

                mat.SetColor("_OutlineColor", outlineColor);

            }
        }
    }

    /// <summary>
    /// Objects that already have an agent are left alone. Obstacle avoidance is off, so home heroes
    /// can pass through each other, and priority 99 is the least important on Unity's 0 to 99
    /// scale.
    /// </summary>
    void AddNavMeshAgent(Transform tfTarget)
    {
        NavMeshAgent agent = tfTarget.GetComponent<NavMeshAgent>();
        if (agent != null)
        {
            return;
        }
        int areaMask = NavMesh.GetAreaFromName("NavMesh");
        agent = tfTarget.gameObject.AddComponent<NavMeshAgent>();
        agent.baseOffset = -0.02f;
        agent.radius = _roleRadius - 0.2f;
        agent.height = 2.5f;
        agent.acceleration = 50.0f;
        agent.speed = 8.0f;
        agent.angularSpeed = 240.0f;
        agent.stoppingDistance = 0.3f;
        agent.autoBraking = true;
        agent.avoidancePriority = 99;
        agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
    }

    /// <summary>
    /// Adds a trigger capsule and a gravity-free rigidbody; Unity reports trigger contacts only
    /// when a rigidbody is involved. An existing capsule leaves the object unchanged.
    /// </summary>
    void AddPhysicsComponent(Transform tfTarget)
    {
        CapsuleCollider capsuleColliderComp = tfTarget.GetComponent<CapsuleCollider>();
        if (capsuleColliderComp != null)
        {
            return;
        }
        capsuleColliderComp = tfTarget.gameObject.AddComponent<CapsuleCollider>();
        capsuleColliderComp.radius = _roleRadius;
        capsuleColliderComp.height = 2.5f;
        capsuleColliderComp.isTrigger = true;
        Rigidbody rbComp = tfTarget.gameObject.AddComponent<Rigidbody>();
        rbComp.mass = 100;
        rbComp.useGravity = false;
    }

    /// <summary>
    /// Puts the model at the holder's origin with the given scale, names it after the hero id and
    /// applies the outline, then creates the AI controller and registers its node for Update.
    /// </summary>
    void OnCreateModelEvent(player.Model pModelObject, Transform tfTarget, string strName, float fScale)
    {
        GameObject goModel = pModelObject.ModelRootObj;
        goModel.name = strName;
        goModel.transform.parent = tfTarget;
        goModel.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        goModel.transform.localPosition = new Vector3(0f, 0f, 0f);
        float scale = fScale;
        goModel.transform.localScale = new Vector3(scale, scale, scale);

        SetModelMat(pModelObject);

        HomeObjectAI aiController = tfTarget.gameObject.AddComponent<HomeObjectAI>();
        aiController.MyHeroModel = pModelObject;
        AIBaseNode aiTempNode = aiController.CreateHomeAINode(strName);
        _listAINodes.Add(aiTempNode);
    }

    public void LoginOut()
    {
        RemoveAllObj();
    }

    /// <summary>
    /// Calls DoDeath on every HomeObjectAI found under this object.
    /// </summary>
    public void RemoveAllObj()
    {
        HomeObjectAI[] aiControllers = GetComponentsInChildren<HomeObjectAI>();
        foreach (HomeObjectAI aiTemp in aiControllers)
        {
            aiTemp.DoDeath();
        }
    }
}
