/*
 * Serializable data holding five floats, with no methods or range checks.
 */
using System;

[Serializable]
public class carspec
{
	public float engine;

	public float intake;

	public float nos;

	public float turbo;

	public float wheel;
}
