/*
 * Holds the id, scene object and model of one home-screen hero and gives an AI three actions:
 * idle, a random looping animation and a run to a random reachable point, each pairing a model
 * animation with NavMeshAgent control.
 */
using UnityEngine;
using player;

public class HomeAIObject : battleAI.AIDataObject
{
    private GameObject _goPlayer;
    private Model _modelData;
    private string _idPlayer = string.Empty;

    public HomeAIObject(string idPlayer, GameObject gPlayer, Model mPlayer)
    {
        _idPlayer = idPlayer;
        _goPlayer = gPlayer;
        _modelData = mPlayer;
    }

    public GameObject goPlayer
    {
        get
        {
            return _goPlayer;
        }
    }

    public Model ModelData
    {
        get { return _modelData; }
    }

    /// <summary>
    /// Drops the references to the id, object and model.
    /// </summary>
    public void Clear()
    {
        _idPlayer = null;
        _goPlayer = null;
        _modelData = null;
    }

    public void idle()
    {
        if (_modelData != null)
        {
            _modelData.idle();
        }
        // Only an agent placed on a NavMesh is stopped.
        NavMeshAgent agent = _goPlayer.GetComponent<NavMeshAgent>();
        if (agent != null && agent.isOnNavMesh)
        {
            agent.Stop();
        }
    }

    public void special()
    {
        if (_modelData != null)
        {
            // Integer Random.Range excludes its upper bound, so the index stays within the
            // animation list.
            _modelData.playAnimation(HeroData.HeroCell.HeroAnimationList[Random.Range(0, HeroData.HeroCell.HeroAnimationList.Length)], WrapMode.Loop);
        }

        NavMeshAgent agent = _goPlayer.GetComponent<NavMeshAgent>();
        if (agent != null && agent.isOnNavMesh)
        {
            agent.Stop();
        }
    }

    /// <summary>
    /// Turns the current forward a random 0 to 360 degrees about Y, aims 2 to 10 units that way and
    /// walks to the last corner of the computed path, the reachable end even when the target is
    /// not. With no corners the destination is the current position. Plays run clip 201 and returns
    /// the point, or zero without an object.
    /// </summary>
    public Vector3 randomRun()
    {
        if (_goPlayer == null)
        {
            return Vector3.zero;
        }
        float randAngle = Random.Range(0f, 360f);
        Quaternion rotationAngle = Quaternion.AngleAxis(randAngle, new Vector3(0, 1, 0));

        Vector3 tempForward = rotationAngle * _goPlayer.transform.forward;
        Vector3 moveDir = tempForward.normalized;
        float randDistance = Random.Range(2f, 10f);

        Vector3 targetPos = _goPlayer.transform.position + moveDir * randDistance;
        Vector3 moveToPos = _goPlayer.transform.position;


        NavMeshAgent agent = _goPlayer.GetComponent<NavMeshAgent>();

        if (agent != null)
        {
            NavMeshPath path = new NavMeshPath();
            agent.CalculatePath(targetPos, path);
            if (path.corners.Length > 0)
            {
                moveToPos = path.corners[path.corners.Length - 1];
            }
            agent.SetDestination(moveToPos);
            agent.Resume();
            if (_modelData != null)
            {
                _modelData.playAnimation(201, WrapMode.Loop);
            }
        }
        return moveToPos;
    }
}
