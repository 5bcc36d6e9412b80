/*
 * Steps the attached particle system by hand each frame using real elapsed time, so its motion
 * does not depend on the scaled game clock.
 */
using UnityEngine;

public class ParticleAnimator : MonoBehaviour
{
	private double lastTime;
	ParticleSystem particle;
	void Awake ()
	{
		particle = GetComponent<ParticleSystem>();
	}
	
	void Start ()
	{
		lastTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		float deltaTime = Time.realtimeSinceStartup - (float)lastTime;

		// advance simulation algorithmically
		particle.Simulate(deltaTime, true, false);

		lastTime = Time.realtimeSinceStartup;
	}
}
