/*
 * Draggable list cell showing one general's name, level and icon. Activating it sends the general,
 * and dropping another cell onto it sends both cells, to EventReceiver under FunctionName.
 */
using System;
using UnityEngine;
using com.think.messages;

namespace com.think.data.prefab
{
	public class GeneralListItemViewScript : DraggableItem
	{
		public UILabel labelName;
		public UILabel labelLv;
		public UILabel labelFlag;
		public UILabel labelSpecialty;
		public UISprite spriteIcon;
		public GameObject generalRoot;

		private GeneralResponse response;

		public GameObject EventReceiver { get; set; }
		public string FunctionName { get; set; }

		public GeneralResponse Response
		{
			get { return response; }
			set
			{
				// The value must be non-null because its Name, Level and Icon are read at once.
				response = value;
				labelName.text = response.Name;
				labelLv.text = Convert.ToString(response.Level);
				Utils.ChangeGeneralSpriteIcon(spriteIcon, Convert.ToString(response.Icon));
			}
		}

		public bool IsActivateGeneralRoot
		{
			set { Utils.SetActive(generalRoot, value); }
		}

		public bool IsActivateLv
		{
			set { Utils.SetActive(labelLv.gameObject, value); }
		}

		public bool IsActivateName
		{
			set { Utils.SetActive(labelName.gameObject, value); }
		}

		public bool ShowSpecialty
		{
			set { Utils.SetActive(labelSpecialty.gameObject, value); }
		}

		public void SetFlag(int i)
		{
			labelFlag.text = Convert.ToString(i);
		}

		void OnActivate(bool isChecked)
		{
			// Only the checked state sends; unchecking is ignored.
			if (isChecked && EventReceiver != null)
			{
				EventReceiver.SendMessage(FunctionName, response, SendMessageOptions.DontRequireReceiver);
			}
		}

		void OnDrop(GameObject go)
		{
			GeneralListItemViewScript item = go.GetComponent<GeneralListItemViewScript>();
			// Dropping a non-cell object, or the cell onto itself, sends nothing.
			if (item != null && item != this && EventReceiver != null)
			{
				// Array order is the drop target first, then the dragged cell.
				EventReceiver.SendMessage(FunctionName, new GeneralListItemViewScript[] { this, item }, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
