/*
 * Loads Unity objects by path, later through a Future or at once.
 */
using UnityEngine;
using GameCore;
using System;

interface IResourceLoader
{
	Future<UnityEngine.Object> Load(string path, ref ResourceInfo.Resource context);
	UnityEngine.Object LoadImmediatelyForSmallObject(string path, ref ResourceInfo.Resource context);
}
