/*
 * Caches the player's generals by General_id and tells registered updaters when one is added,
 * changed or removed. It also loads the sixSecGeneral JSON list on first use and reads derived
 * attributes from a general's data.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using com.think.messages;

namespace com.think.data.cache.general
{
	/// <summary>玩家武将缓存</summary>
	public class GeneralManager : AbstractManager
	{
		/// <summary>
		/// Shape of the JSON root so JsonMapper can fill the generals array.
		/// </summary>
		public class SixSecGenerals
		{
			public List<SixSecGeneral> generals { get; set; }
		}

		public static readonly GeneralManager instance = new GeneralManager();

		private readonly List<GeneralItem> generals = new List<GeneralItem>();
		private List<SixSecGeneral> sixSecGenerals;

		private GeneralManager() { }

		public List<GeneralResponse> GeneralList
		{
			// Builds a new list on each access.
			get { return generals.ConvertAll(g => g.Response); }
		}

		public List<GeneralItem> AllGeneralList()
		{
			// Returns the live list rather than a copy, so changes by callers change the cache.
			return generals;
		}

		public int GeneralSum()
		{
			return generals.Count;
		}

		/// 上阵(有阵位)的武将
		public List<GeneralItem> GeneralsByFront()
		{
			// Cell 255 marks a general with no position; e.g. Cell 0 counts as placed.
			return generals.FindAll(g => g.Response.Cell != 255);
		}

		public GeneralResponse GetGeneralById(int general_id)
		{
			GeneralItem item = Find(general_id);
			return item == null ? null : item.Response;
		}

		public SixSecGeneral GetGeneralByIdFromSixSecond(int generalId)
		{
			if (sixSecGenerals == null)
			{
				sixSecGenerals = JsonMapper.ToObject<SixSecGenerals>((Resources.Load("json/sixSecGeneral") as TextAsset).text).generals;
			}
			SixSecGeneral general = sixSecGenerals.Find(g => g.id == generalId);
			// Unknown ids fall back to the first entry, so the JSON list needs at least one
			// general.
			return general ?? sixSecGenerals[0];
		}

		public object GetGeneralAttributeByAttributeId(GeneralResponse general, GeneralAttributeType type)
		{
			switch (type)
			{
			case GeneralAttributeType.exchangePrice: return general.ExchangePrice;
			case GeneralAttributeType.investitureName: return general.InvestitureName;
			}
			// 已提升的潜力(武力、绝技、智谋)
			return general.Potential == null ? 0 : general.Potential[(int)type];
		}

		/// 武将数据变化或新增武将
		public void UpdateGeneral(GeneralResponse newRes)
		{
			GeneralItem item = Find(newRes.General_id);
			if (item == null)
			{
				item = new GeneralItem(newRes);
				generals.Add(item);
				Notify(item, UpdateType.ADD);
			}
			else
			{
				item.Response = newRes;
				Notify(item, UpdateType.UPDATE);
			}
		}

		/// 武将被解雇
		public void RemoveGeneral(int general_id)
		{
			GeneralItem item = Find(general_id);
			if (item == null) return;
			generals.Remove(item);
			Notify(item, UpdateType.DELETE);
		}

		/// 武将的阵位, 255为未上阵
		public void updateGeneralCell(int general_id, int cell)
		{
			GeneralItem item = Find(general_id);
			// Changes the cached response in place without notifying updaters; cell is truncated
			// to a byte.
			if (item != null) item.Response.Cell = (byte)cell;
		}

		public void Clear()
		{
			// Clears without notifying and keeps updaters registered.
			generals.Clear();
		}

		private GeneralItem Find(int general_id)
		{
			// First match by General_id, null if none.
			return generals.Find(g => g.Response.General_id == general_id);
		}
	}
}
