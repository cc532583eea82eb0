/*
 * Maps a screen size and full-screen flag to a camera size. A table loaded from Resources
 * json/ResolutionDef is searched by aspect ratio, and a formula covers ratios the table lacks.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.galralio.resolution
{
	public class ResolutionDefVersion
	{
		public string version {get;set;}
		public List<ResolutionDefItem> items {get;set;}
	}
	
	public class ResolutionDefItem
	{
		public int width {get;set;}
		public int height {get;set;}
		/** 是否全屏 */
		public bool full {get;set;}
		/** 长宽比 */
		public double aspectRatio {get;set;}	
		/** size值 */
		public double size {get;set;}
	}
	
	public class ResolutionManager
	{
		public static readonly ResolutionManager Instance = new ResolutionManager() ;
		
		private List<ResolutionDefItem> items ;
		
		private float fullCameraSize ;
		private float cameraSize ;
		
		private ResolutionManager(){}
		
		public float GetSize( bool full ){
			return GetSize(Screen.width, Screen.height, full);
		}
		
		/// <summary>
		/// Returns the size of the first table entry with the same full flag whose ratio passes
		/// MyTool.Approximately with tolerance 1.001f.
		/// </summary>
		public float GetSize( int width ,int height , bool full )
		{
			if( items == null ){
				loadData();
			}
			if( items != null ){
				float aspectRatio = (float) width / height ;
				for( int i = 0 , l = items.Count ; i < l ; i ++ ){
					ResolutionDefItem item = items[i] ;
					if( item.full == full && MyTool.Approximately((float)item.aspectRatio,aspectRatio,1.001f) ){
						return (float)item.size;
					}
				}
			}
			return calculate(width, height, full);
		}
		
		public void loadData(){
			TextAsset asset = Resources.Load( "json/ResolutionDef" ) as TextAsset;
			string json = asset.text ;
			ResolutionDefVersion defVersion = JsonMapper.ToObject<ResolutionDefVersion>(json);
			
			this.items = defVersion.items ;
			
			// aspectRatio is always recomputed from width and height, replacing any value given in
			// the JSON.
			for( int i = 0 , l = this.items.Count ; i < l ; i ++ ){
				//计算长宽比
				this.items[i].aspectRatio = (float)this.items[i].width/this.items[i].height ;
			}
		}
		
		/// <summary>
		/// The two ratios are reciprocals, so full picks the one at most 1 and non-full picks the
		/// one at least 1. For example, 1280x720 with full gives 1.6/1.778=0.9 against
		/// 0.625/0.5625≈1.11, so it returns 0.9.
		/// </summary>
		private float calculate( int width ,int height , bool full ){
			float 可视高度 = 800 ;
			if( !full ){
				可视高度 = 720;
			}
			
			float 实际长宽比 = (float) width / height ;
			
			float 游戏长宽比 = (float)1280/可视高度;
			
			float  fullHeight= (float)height / width;
			
			float 可视宽度 = 可视高度/1280;
			
			//基于宽度放大比
			float 基于宽度的放大比 = 游戏长宽比/实际长宽比;
			
			float 基于高度的放大比 = 可视宽度/fullHeight;
			
			float value = full?( 基于宽度的放大比>基于高度的放大比?基于高度的放大比:基于宽度的放大比 ):( 基于宽度的放大比>基于高度的放大比?基于宽度的放大比:基于高度的放大比) ;
			return value;
		}
	}
}
