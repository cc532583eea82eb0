/*
 * Loads rule texts, each with an id, title and content, from the versioned "mixedRule" text
 * through SceneManager's version controller, and looks them up by id; writeJson serializes objects
 * to a file, which createTestData uses to produce a sample.
 */
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

namespace com.think.data.MixedRule
{
	public class MixedItem
	{
		public int id {get;set;}
		public string title {get;set;}
		public string content {get;set;}
	}
	
	public class MixedItems
	{
		public string version{get;set;}
		public List<MixedItem> items {get;set;}
	}
	
	public class MixedRuleManager
	{
		public static readonly MixedRuleManager instance = new MixedRuleManager() ;
		
		private List<MixedItem> items ;
		private MixedItems mItems ;
		
		private MixedRuleManager(){}
		
		/// <summary>
		/// Parsed on first access; while the loaded text is empty, mItems stays null, so each
		/// access retries and returns null.
		/// </summary>
		public List<MixedItem> Items{
			get {
				if( mItems == null )
				{
					string value = SceneManager.Instance.versionController.loadText("mixedRule");
					if( !string.IsNullOrEmpty(value) )
					{
						mItems = JsonMapper.ToObject<MixedItems>(value) ;
						items = mItems.items ;
					}
				}
				return items ;
			}
		}
		
		/// <summary>
		/// Returns the content of the first entry with the id, or null when nothing is loaded or no
		/// id matches.
		/// </summary>
		public string GetContentById( int id ){
			List<MixedItem> list = Items;
			if( list == null ){
				return null ;
			}
			foreach( MixedItem item in list ){
				if( item.id == id ){
					return item.content ;
				}
			}
			return null ;
		}

        public void createTestData() {
            MixedItems items = new MixedItems();
            List<MixedItem> mixedRules = new List<MixedItem>();
            MixedItem item = new MixedItem();
            item.id = 10000;
            item.title = "title";
            item.content = "content";
            mixedRules.Add(item);
            items.version = "0.0.0";
            items.items = mixedRules;
            writeJson(Application.dataPath + "/" + "Resources/json/mixedRule.txt", items);
		}
		
		/// <summary>
		/// Deletes any existing file, then writes the JSON through File.CreateText, which uses
		/// UTF-8.
		/// </summary>
		public static void writeJson( string path ,object o ){
			string json = JsonMapper.ToJson(o);
			if( File.Exists(path) ){
				File.Delete(path);
			}
			using( StreamWriter sw = File.CreateText(path) ){
				sw.Write(json);
			}
		}
	}
}
