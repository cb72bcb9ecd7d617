/*
 * A serializable name and GameObject pair that Unity can store in inspector data.
 */
using System;
using UnityEngine;


namespace UnitySpineImporter
{
	[Serializable]
	public class SkinSlotAttachment
	{
		public string name;
		public GameObject gameObject;
	}
}
