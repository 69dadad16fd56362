/*
 * Moves and switches three particle systems that follow the pointer while the left button is held
 * above world y -2. By default _particleS and _particleSs emit at 10. Once PosParticle has run for
 * a press, _activ stops Update from turning them back on, so only _particle emits, at 30, aimed by
 * the rotation PosParticle sets. Releasing stops all three and clears _activ.
 */
using UnityEngine;

public class ParticleObj : MonoBehaviour
{
    [SerializeField] private ParticleSystem _particleS;
    [SerializeField] private ParticleSystem _particleSs;
    [SerializeField] private ParticleSystem _particle;    
    private Vector3 _pos;
    private bool _activ;
    void Start()
    {
        // _particleSs is not zeroed here, so it keeps its own emission rate until the first
        // release.
        _particleS.emissionRate = 0;
        _particle.emissionRate = 0;
    }
    void Update()
    {        
        if (Input.GetMouseButton(0))
        {           
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
            {
                if (!_activ)
                {
                    _particleS.emissionRate = 10;
                    _particleSs.emissionRate = 10;
                }
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Dropping z keeps the effect on the 2D plane instead of at the camera's depth.
                pos.z = 0;
                transform.position = pos;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            _particleS.emissionRate = 0;
            _particle.emissionRate = 0;
            _particleSs.emissionRate = 0;
            _activ = false;
        }
    }
    public void PosParticle(Vector3 pos)
    {
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
        {
            _activ = true;
            _particle.emissionRate = 30;
            _particleS.emissionRate = 0;
            _particleSs.emissionRate = 0;
            // The object's up axis is turned to point from (0, 1.5) toward pos. For pos (1.5,
            // 1.5), dir is (1, 0) and the angle is -90 degrees.
            Vector3 dir = pos - new Vector3(0, 1.5f, 0);
            dir.Normalize();
            float angle = Mathf.Atan2(-dir.x, dir.y) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        else
        {
            _particleS.emissionRate = 0;
            _particle.emissionRate = 0;
            _particleSs.emissionRate = 0;
            _activ = false;
        }
    }
}
