/*
 * Drives a formation screen where generals are placed on, moved between, swapped in and taken off
 * cells 0–8. It keeps three things in step: each cell's child general view, the cell stored in
 * GeneralManager, and the server, through embattle requests. Cell taps, checkbox events and drag
 * callbacks are routed to SiteGeneral, the PutGeneral* methods, ReplaceGeneral or OnFloor, which
 * share the generals list view and the selected general. On start it registers for initiative
 * updates, clears the selection, wires the cells and requests the embattle list, whose arrival
 * refreshes the cell locks. After a change, OnSetMatrixFlag renumbers placed generals and updates
 * highlights on free cells.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Random = UnityEngine.Random;

using com.think.data.cache.general;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.io;

public class MatrixViewScript : SceneViewer, com.think.data.cache.player.PlayerPropertyUpdater {
	
	public UILabel labelXG;
	public UILabel labelGeneralName;
	public UILabel labelGeneralLv;
	public UILabel labelSpecialty;
	public UILabel labelBZ;
	
	public TacticsViewer tacticsViewer;
	
	public GameObject mObjIInfomations;
	
	public GameObject mObjTip;
	
	public MatrixItemViewScript[] matrix;
	
	private GeneralsListScript generals;
	
	private List<int> nullPoint;
	
#region add-game
	
	private List<GameObject> nullMatrix;
	
#endregion
	
	private bool firstInView = true;
	public UILabel labelSpecialtyButtonName;
	
	/// <summary>
	/// Auto property that starts false; OnShowSpecialty flips it, and OnSetMatrixFlag copies it
	/// onto each general view found in a cell.
	/// </summary>
	private bool ShowSpecialty {
		get;set;
	}
	public GameObject objButtonArrage;
	
	public UILabel labelArrage;
	
	/// <summary>
	/// The selected general. SiteGeneral and OnDeleteGeneral write this field directly, which skips
	/// the label updates done by the CurrentGeneral setter.
	/// </summary>
	private GeneralResponse currentGeneral;
	
	public GeneralResponse CurrentGeneral {
		
		set {
			currentGeneral = value;
			
			// Passed on even when null, so the tactics panel hides its parts along with the
			// selection.
			this.tacticsViewer.Response = currentGeneral;
			
			if ( currentGeneral != null ) {
				this.labelGeneralName.text = currentGeneral.Name;
				this.labelGeneralName.color = Color_.GetTraitColor( currentGeneral.General_type );
				this.labelGeneralLv.text = "Lv." + currentGeneral.Level;
				
				Utils.SetActive( this.labelSpecialty.gameObject , currentGeneral.Specialty.Length > 0 );
				this.labelSpecialty.text = currentGeneral.Specialty;
				
				Utils.SetActive( this.objButtonArrage , true );
				Utils.SetActive( this.mObjIInfomations, true );
				Utils.SetActive( this.mObjTip, false );
				
				// Cells 0–8 are on the board, so a placed general gets the first caption and any
				// other cell value gets the second; OnArrage makes the same split.
				this.labelArrage.text = ( currentGeneral.Cell >= 0 && currentGeneral.Cell < 9 ) ? "下阵" : "解雇";
				
				this.labelBZ.text = currentGeneral.Category;
			} else {
				Utils.SetActive( this.objButtonArrage , false );
				Utils.SetActive( this.mObjIInfomations, false);
				Utils.SetActive( this.mObjTip, true);
				// Only the name label is cleared; the level, specialty and category labels are not
				// cleared here.
				this.labelGeneralName.text = string.Empty;
			}
			
		}
		
	}
	
	private bool isInit;
	private EmbattleListResponse embattleListResponse;
	
	public EmbattleListResponse EmbattleListResponse {
		
		set {
			embattleListResponse = value;
			// Lock state is read from this response by isLock, so every cell's lock and then the
			// highlights are recomputed as soon as it is set.
			UpdateMatrix();
		}
	}
	
	public string NextRequire{
		
		get {
			if ( embattleListResponse != null ) {
				return embattleListResponse.Next_require;
			}
			return string.Empty;
		}
		
	}
	
	public byte NextSite {
		
		get {
			
			if ( embattleListResponse != null ) {
				return embattleListResponse.Next_site;
			}
			
			// 255 is returned while no embattle list has arrived.
			return 255;
		}
		
	}
	
	#region implement SceneViewer
	/// <summary>
	/// Order matters: InitMatrix runs while no embattle list is stored, so every cell starts locked
	/// until the response arrives through the EmbattleListResponse setter.
	/// </summary>
	protected override void _OnStart() {
		base._OnStart();
		
		com.think.data.cache.player.PlayerManager.instance.Regist( com.think.data.cache.player.Property.initiative , this, true );
		
		this.CurrentGeneral = null;
		
		InitMatrix();
		
		// Requests the embattle list with all-zero arguments; the placement requests in this class
		// pass a general id, a cell and 1 instead.
		RequestFactory.GetPlayerEmbattleRequest(0,0,0);
	}
	
	protected override void _OnDestroy() {
		com.think.data.cache.player.PlayerManager.instance.Unregist( com.think.data.cache.player.Property.initiative , this );
		
		base._OnDestroy();
	}
	#endregion
	
	private void InitMatrix() {
		
		byte cell = 0;
		
		foreach ( MatrixItemViewScript item in matrix ) {
			item.ParentViewer = this;
			item.EventReceiver = this.gameObject;
			item.FunctionName = "OnActivateMatrix";
			// Cells are numbered by array position, so matrix[c].Cell == c; the matrix[cell]
			// lookups in this class rely on that.
			item.Cell = cell;
			item.IsLock = isLock( cell );
			
			UICheckbox uiCheckBox = item.GetComponentInChildren<UICheckbox>();
			uiCheckBox.eventReceiver = item.gameObject;
			// The checkbox reports to the item's own object, while the item itself reports
			// OnActivateMatrix to this view.
			uiCheckBox.functionName = "OnActivateMaxtrix";
			uiCheckBox.isChecked = false;
			// Sharing this view's transform as radioButtonRoot makes the cell checkboxes one NGUI
			// radio group, so checking one unchecks the rest.
			uiCheckBox.radioButtonRoot = this.transform;
			cell++;
		}
	}
	
	/// <summary>
    /// 设置阵型
    /// </summary>
	private void UpdateMatrix() {
		// Locks are recomputed for each cell before the highlights, because OnSetMatrixFlag skips
		// locked cells.
		foreach ( MatrixItemViewScript item in matrix ) {
			item.IsLock = isLock( item.Cell );
		}
		OnSetMatrixFlag();
	}
	
	/// <summary>
    /// 当前武将下阵或解雇
    /// </summary>
	private void OnArrage() {
		// Does nothing with no selection; a general on the board is taken off through OnFloor,
		// keeping its last-general guard, while any other is sent as a generals operation with
		// false.
		if ( currentGeneral != null ) {
			
			if ( currentGeneral.Cell >=0 && currentGeneral.Cell < 9 ) {
				
				OnFloor( currentGeneral );
				
			} else {
				
				RequestWrapper requestWrapper;
				
				RequestFactory.GetGeneralsOperation( out requestWrapper, currentGeneral.General_id, false );
				
				QueueCache.instance.sendRequest( requestWrapper );
			}
			
		}
	}
	
	/// <summary>
	/// A site counts as locked unless the embattle list has an entry for it with Approve set; the
	/// first matching entry decides, and with no list or no entry the result is locked.
	/// </summary>
	private bool isLock( int site ) {
		if ( embattleListResponse != null ) {
			foreach ( EmbattleResponse embattle in embattleListResponse.Embattle ) {
				if ( embattle.Site == site ) {
					return !embattle.Approve;
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// Selection callback from placed general views, wired by name in instGeneralInMatrix.
	/// </summary>
	private void OnActivateGeneral( GeneralResponse general ) {
		this.CurrentGeneral = general;
	}
	
	/// <summary>
    /// 武将属性
    /// </summary>
	private void OnGeneralAttribute() {
		if ( this.currentGeneral != null ) {
			GeneralAttributeViewScript viewer = this.SceneManager.loadScene<GeneralAttributeViewScript>( 60038 );
			
			// The attribute scene gets the selection only when loading returned a viewer.
			if ( viewer ) {
				viewer.Response = this.currentGeneral;
			}
		}
	}
	
	/// <summary>
    /// 武将从阵型中下阵，回到武将列表
    /// </summary>
	/// <param name='glivs'>
    /// Glivs.
    /// </param>
	public void PutGeneralFromMatrixToList( GeneralListItemViewScript glivs ) {
		/*
      * 如果已上阵武将个数小于等于1时，不能将武将从阵型下阵
      */
		if ( GetMatrixPlayers() > 1 ) {
		
			// Reached only while more than one general is placed, so one always stays. The cell is
			// read from the view's response and used directly as the matrix index.
			int general_id = glivs.Response.General_id;
			int cell = glivs.Response.Cell;
			
			// Only the cell's reference is dropped; this method does not destroy the view object.
			matrix[cell].GeneralListItemViewer = null;
			
			GeneralManager.instance.updateGeneralCell( general_id, 255 );
			
			// The manager and the server both get 255, the value this class writes for a general
			// taken off the board.
			SendPlayerEmbattleRequest( general_id, (byte)255 );
			
			// 唤起该武将到武将列表中去
			if ( generals == null ) {
				generals = this.GetComponentView<GeneralsListScript>();
			}
			generals.Wake( general_id );
            
            OnSetMatrixFlag();
			
		} else {
			appendTip( "最后一个武将不能下阵", 0 );
		}
	}
	
	/// <summary>
    /// 武将从武将列表到阵型 
    /// </summary>
	/// <param name='glivs'>
	/// 武将列表中的武将
    /// </param>
	/// 目标阵型
    /// <param name='matrix'>
    /// Matrix.
    /// </param>
	public void PutGeneralFromListToMatrix( GeneralListItemViewScript glivs, MatrixItemViewScript matrix, bool isInitSend ) {
		
		// 如果阵型中已有武将，将武将下阵
		if ( matrix.GeneralListItemViewer != null ) {
			// An occupant is evicted first: its manager cell becomes 255 and its list entry is
			// woken; only the incoming general's request is sent below.
			int generalId = matrix.GeneralListItemViewer.Response.General_id;
			
			// 将已上阵武将置未上阵
			matrix.GeneralListItemViewer = null;
			GeneralManager.instance.updateGeneralCell( generalId, 255 );
			
			// 唤起该武将到武将列表中去
			if ( generals == null ) {
				generals = this.GetComponentView<GeneralsListScript>();
			}
			generals.Wake( generalId );
		}
		
		
		// 将武将从武将列表将武将上阵
		matrix.GeneralListItemViewer = glivs;
		matrix.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
		
		// 帮将武将从武将列表移出至阵型，数据源修改
		GeneralManager.instance.updateGeneralCell( glivs.Response.General_id, matrix.Cell );
		
		// 向服务器发送武将上阵请求
		if ( !isInitSend ) {
			// isInitSend is true when UpdateGeneralList rebuilds the board from existing data, so
			// only user moves reach the server.
			SendPlayerEmbattleRequest( glivs.Response.General_id, matrix.Cell );
		}
		
		// 武将从武将列表中移除
		if ( generals == null ) {
			generals = this.GetComponentView<GeneralsListScript>();
		}
		generals.Hide( glivs.Response );
		
		OnSetMatrixFlag();
	}
	
	#region add-game
	/// <summary>
	/// Enforces a five-general limit before delegating. Example: with 5 generals in cells 0–8, a
	/// drop on an empty cell sends the view back with a tip, while a drop on an occupied cell goes
	/// ahead because the occupant is swapped out and the count stays 5.
	/// </summary>
	public void PutGeneralFromListToMatrix( GeneralListItemViewScript glivs, MatrixItemViewScript matrix ) {
		int placedCount = 0;
		// The count comes from the manager's full list, not from the cell views.
		List<GeneralItem> genArray=GeneralManager.instance.AllGeneralList();
		for (int j=0,k=genArray.Count; j<k;j++) {
			if (genArray[j].Response.Cell >= 0 && genArray[j].Response.Cell <= 8) {
				placedCount++;
			}
		}
		if (placedCount < 5 || matrix.gameObject.GetComponentInChildren<GeneralListItemViewScript>()!=null) {
			PutGeneralFromListToMatrix( glivs, matrix, false );
		}
		else {
			glivs.Back();
			global::SceneManager.Instance.AddTips("最多只能上阵5个武将");
		}
	}
	#endregion
	
	/// <summary>
	/// Numbers placed generals 1, 2, 3 in array order and sets highlights. Example: views in cells
	/// 2, 5 and 7 get flags 1, 2 and 3, and the unlocked empty cells are marked for highlighting.
	/// </summary>
	private void OnSetMatrixFlag(){
		int i=1;
		int[] hightLightArr=new int[matrix.Length];
		int count=0;
		int hightLightCount=0;
		for (int mNum=0,k=matrix.Length; mNum<k; mNum++) {
			GeneralListItemViewScript glivs = matrix[mNum].gameObject.GetComponentInChildren<GeneralListItemViewScript>();
			if (glivs != null) {
				glivs.SetFlag(i);
				glivs.ShowSpecialty = ShowSpecialty;
				i++;
				hightLightArr[mNum]=0;
				count++;
			}
			else if (!matrix[mNum].IsLock){
				hightLightArr[mNum]=1;
				hightLightCount++;
			}
		}
		
		// Highlights show only while fewer than 5 are placed and at least one unlocked cell is
		// empty; otherwise every highlight is turned off.
		if (count<5 && hightLightCount>0) {
			for (int j=0;j<matrix.Length;j++) {
				if (hightLightArr[j]>0) {
					matrix[j].mHightLight.SetActive(true);
				}
				else{
					matrix[j].mHightLight.SetActive(false);
				}
			}
		}
		else{
			for (int j=0;j<matrix.Length;j++) {
				matrix[j].mHightLight.SetActive(false);
			}
		}
	}
	
	/// <summary>
    /// 武将从阵型到阵型
    /// </summary>
	/// <param name='glivs'>
    /// Glivs.
    /// </param>
	/// <param name='matrixItem'>
    /// Matrix item.
    /// </param>
	public void PutGeneralFromMatrixToMatrix( GeneralListItemViewScript glivs, MatrixItemViewScript matrixItem ) {
		// 判断目标位置是否有武将，如果有，将阵型武将换回武将列表
		if ( matrixItem.GeneralListItemViewer == null) {
			
			// Acts only when the target is empty; an occupied target leaves everything unchanged.
			// The origin cell is read from the response before updateGeneralCell stores the new
			// one.
			MatrixItemViewScript originalMatrixItem = matrix[glivs.Response.Cell];
			
			// 设置原来阵型武将
			originalMatrixItem.GeneralListItemViewer = null;
			
			// 把阵型武将加入已有的阵型中
			matrixItem.GeneralListItemViewer = glivs;
			
			// 设置上阵标识位
			GeneralManager.instance.updateGeneralCell( glivs.Response.General_id, matrixItem.Cell );
			
			// 向服务器发送阵型调整请求
			SendPlayerEmbattleRequest( glivs.Response.General_id, matrixItem.Cell );
			
			OnSetMatrixFlag();
		}
	}
	
	
	/// <summary>
    /// 调整武将的位置
    /// </summary>
    /// <param name='f2t'>
    /// From武将列表 to 阵型.
    /// </param>
	public void ReplaceGeneral( GeneralListItemViewScript[] f2t ) {
		// 将阵型变化传递给世界
		foreach ( MatrixItemViewScript item in matrix ) {
			// Only the first cell carrying a FunctionNotify is notified, once per call, before the
			// move is applied.
			FunctionNotify fn = item.GetComponent<FunctionNotify>();
			if ( fn != null ) {
				fn.CallbackNotify();
				break;
			}
		}
		// Case split: both on the board swaps them; only f2t[1] placed drops f2t[0] into its cell
		// under the five-general check; only f2t[0] placed takes it off; neither sends f2t[0]
		// back.
		if ( f2t[1].Response.Cell >= 0 && f2t[1].Response.Cell <= 8 ){
			if ( f2t[0].Response.Cell >= 0 && f2t[0].Response.Cell <= 8 ){
				
				/*
				 * 武将列表中武将调整其阵型中的位置					
				 */
				if ( generals == null ) {
					generals = this.GetComponentView<GeneralsListScript>();
				}
				
				// Both cells are looked up before any updateGeneralCell call, so the swap uses the
				// positions the two generals held on entry.
				MatrixItemViewScript arrageMatrix = matrix[f2t[0].Response.Cell];
				MatrixItemViewScript originalMatrix = matrix[f2t[1].Response.Cell];
				
				int originalGeneralId = f2t[0].Response.General_id;
				int generalId = f2t[1].Response.General_id;
				
				arrageMatrix.GeneralListItemViewer = null;
				arrageMatrix.GeneralListItemViewer = f2t[1];
				arrageMatrix.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
				GeneralManager.instance.updateGeneralCell( generalId, arrageMatrix.Cell );
				// Only f2t[1]'s new cell is sent to the server; the other general's new cell is
				// recorded in the manager only.
				SendPlayerEmbattleRequest( generalId, arrageMatrix.Cell );
				
				originalMatrix.GeneralListItemViewer = null;
				
				// The displaced general's view is fetched from the list by id rather than taken
				// from f2t[0].
				originalMatrix.GeneralListItemViewer = generals.findGeneralListItem( originalGeneralId );
				originalMatrix.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
				GeneralManager.instance.updateGeneralCell( originalGeneralId, originalMatrix.Cell );
			}
			else {
				PutGeneralFromListToMatrix( f2t[0], matrix[ f2t[1].Response.Cell ] );
			}
		}				
		else if ( f2t[0].Response.Cell >= 0 && f2t[0].Response.Cell <= 8 ){
			PutGeneralFromMatrixToList( f2t[0] );
		}
		else {
			f2t[0].Back();
		}
		OnSetMatrixFlag();
	}
	/// <summary>
    /// 实例化武将到阵型中
    /// </summary>
    /// <param name='general'>
    /// General.
    /// </param>
	/// <param name='matrixItem'>
    /// Matrix item.
    /// </param>
	private void instGeneralInMatrix( GeneralResponse general, MatrixItemViewScript matrixItem, bool ClearGeneralPos ) {
		
		// With ClearGeneralPos set, the general's old cell view is destroyed first so it is not
		// shown in two cells; SiteGeneral passes false when moving a displaced general into a cell
		// already emptied.
		if ( ClearGeneralPos ) {
			if ( general.Cell >= 0 && general.Cell <= 8 ) {
				ClearMaxtrixItem( matrix[general.Cell] );
			}
		}
		
		
		ClearMaxtrixItem( matrixItem );
		
		// A new view from the GENERAL_LIST_ITEM_TRAIT1 prefab is created under the cell, then the
		// cell's own collider and checkbox are disabled so taps reach the general view instead.
		GameObject GeneralInst = Utils.getInst( matrixItem.gameObject, PrefabComponentManager.instance.GetPrefabComponent( Param.GENERAL_LIST_ITEM_TRAIT1 ) );
		matrixItem.gameObject.GetComponentInChildren<BoxCollider>().enabled = false;
		UICheckbox checkBox = matrixItem.gameObject.GetComponentInChildren<UICheckbox>();
		checkBox.isChecked = false;
		checkBox.enabled = false;
		
		GeneralListItemViewScript generalViewer = GeneralInst.GetComponentInChildren<GeneralListItemViewScript>();
		generalViewer.Response = general;
		generalViewer.EventReceiver = this.gameObject;
		generalViewer.FunctionName = "OnActivateGeneral";
		// Overwrites the response's Cell, which is why SiteGeneral copies the general's previous
		// cell before calling here.
		generalViewer.Response.Cell = matrixItem.Cell;
	 
		// Joins the same radio group as the cell checkboxes.
		GeneralInst.GetComponent<UICheckbox>().radioButtonRoot = this.transform;
		
		//隐藏武将列表中的该武将
		if ( this.generals == null ) {
			this.generals = this.GetComponentView<GeneralsListScript>();
		}
		this.generals.Hide( general );
		
		matrixItem.GeneralListItemViewer = generalViewer;
		
		
		OnSetMatrixFlag();
	}
	
	/// <summary>
	/// No-op for an empty cell; otherwise destroys the view and re-enables the cell collider and
	/// checkbox that instGeneralInMatrix turned off.
	/// </summary>
	private void ClearMaxtrixItem( MatrixItemViewScript matrixItem ) {
		if ( matrixItem.GeneralListItemViewer != null ) {
			GameObject.Destroy( matrixItem.GeneralListItemViewer.gameObject );
			matrixItem.GeneralListItemViewer = null;
			matrixItem.gameObject.GetComponentInChildren<BoxCollider>().enabled = true;
			UICheckbox checkBox = matrixItem.gameObject.GetComponentInChildren<UICheckbox>();
			checkBox.enabled = true;
			OnSetMatrixFlag();
		}
	}
	
	private void OnActivateGeneral( GeneralListItemViewScript[] generalItems ) {
		// If element 0 sits on the board, element 1 is dropped onto element 0's cell.
		if ( generalItems[0].Response.Cell >= 0 && generalItems[0].Response.Cell <= 8 ) {
			matrix[generalItems[0].Response.Cell].OnDrop(generalItems[1].gameObject);
		}
		else if (generalItems[1].Response.Cell >= 0 && generalItems[1].Response.Cell <= 8) {
			
			//将已上阵的武将下阵
			//如果已有上阵武将个数小于等于1时，不能下阵
			if ( this.GetMatrixPlayers() > 1 ) {
				// Element 1 leaves the board only while another general stays; its view is
				// destroyed only after OnFloor succeeds, otherwise it snaps back.
				if ( this.OnFloor( generalItems[1].Response ) ) {
					GameObject.Destroy( generalItems[1].gameObject );
				}
			} else {
				generalItems[1].Back();
			}
			
		}
		else {
			// Neither is on the board: the dragged view returns to the list, regains its collider
			// and the list grid is laid out again.
			generalItems[1].Back();
			generalItems[1].gameObject.GetComponent<BoxCollider>().enabled = true;
			generals.grid.Reposition();
		}
		OnSetMatrixFlag();
	}

	private void OnActivateMatrix( MatrixItemViewScript matrixItem ) {
		// A tap places the selected general when it is not already in this cell and the cell is
		// unlocked; otherwise it selects the cell's general, or clears the selection for an empty
		// cell.
		if ( this.currentGeneral != null && this.currentGeneral.Cell != matrixItem.Cell && !matrixItem.IsLock ) {
			this.SiteGeneral( this.currentGeneral, matrixItem );
			return;
		}
		if ( matrixItem.GeneralListItemViewer != null ) {
			this.CurrentGeneral = matrixItem.GeneralListItemViewer.Response;
		} else {
			this.CurrentGeneral = null; 
		}
	}
	
	/// <summary>
    /// 站位武将
    /// </summary>
    /// <param name='general'>
    /// General index.
    /// </param>
    /// <param name='matrixItem'>
    /// Matrix item.
    /// </param>
	public void SiteGeneral( GeneralResponse general, MatrixItemViewScript matrixItem ) {
				
		// Empty target: the general is instantiated there with its old cell cleared, and the move
		// is stored and sent.
		if ( matrixItem.GeneralListItemViewer == null ) {
			instGeneralInMatrix( general, matrixItem, true );
			
			GeneralManager.instance.updateGeneralCell( general.General_id, matrixItem.Cell );
			
			// 发送武将上阵请求
			SendPlayerEmbattleRequest( general.General_id, matrixItem.Cell );
			
		} else {
			GeneralResponse originalGeneral = matrixItem.GeneralListItemViewer.Response;
			// The mover's previous cell is saved before instGeneralInMatrix overwrites
			// general.Cell; that first call also empties the old cell for the displaced general.
			byte cell = general.Cell;
			
			instGeneralInMatrix( general, matrixItem, true );
			
			GeneralManager.instance.updateGeneralCell( general.General_id, matrixItem.Cell );
			
			SendPlayerEmbattleRequest( general.General_id, matrixItem.Cell );
			
			if ( cell >= 0 && cell <= 8 ) {
				// Passing false skips any clearing by the displaced general's cell, since the old
				// cell was already emptied by the call above.
				instGeneralInMatrix( originalGeneral, matrix[cell], false );
				
				GeneralManager.instance.updateGeneralCell( originalGeneral.General_id, cell );
				
			} else {
				// A mover that came from off the board sends the displaced general to the list
				// with cell 255.
				GeneralManager.instance.updateGeneralCell( originalGeneral.General_id, 255 );
				
				if ( generals == null ) {
					generals = this.GetComponentView<GeneralsListScript>();
				}
				generals.Wake( originalGeneral.General_id );
			}
			
		}
		
		// The selection is cleared through the field, so the tactics panel and name label keep
		// their content while the buttons and info are hidden and the tip shown.
		currentGeneral = null;
		Utils.SetActive( this.objButtonArrage , false );
		Utils.SetActive( this.mObjIInfomations, false);
		Utils.SetActive( this.mObjTip, true);
		
		matrixItem.GetComponentInChildren<UICheckbox>().isChecked = false;
	}
	
	/// <summary>
	/// Only on-board generals are handled; on success the view is hidden and destroyed, otherwise
	/// it snaps back.
	/// </summary>
	private void SetGeneralToList( GeneralListItemViewScript general ) {
		if ( general.Response.Cell >= 0 && general.Response.Cell <= 8 ) {
			if ( OnFloor( general.Response ) ) {
				Utils.SetActive( general.gameObject, false );
				GameObject.Destroy( general.gameObject );
			} else {
				// 不能下阵
				general.Back();
			}
			OnSetMatrixFlag();
		}
	}
	
	private void SendPlayerEmbattleRequest(int id, byte site) {
		RequestFactory.GetPlayerEmbattleRequest(id, site, 1);
	}

	/// <summary>
	/// This overload also writes the site into the response before sending.
	/// </summary>
	private void SendPlayerEmbattleRequest(GeneralResponse gl,byte site) {
		gl.Cell = site;
		RequestFactory.GetPlayerEmbattleRequest(gl.General_id, site, 1);
	}

	private void OnFloor() {
		this.OnFloor( this.currentGeneral );
	}
	
	/// <summary>
    /// Gets the matrix player.
    /// </summary>
    /// <returns>
    /// The matrix player.
    /// </returns>
	private int GetMatrixPlayers() {
		
		// Counts cells whose view holds a response; null cells or views are skipped, so the result
		// runs from 0 to the number of cells.
		int count = 0;
		foreach ( MatrixItemViewScript item in matrix ) {
			if ( item != null && item.GeneralListItemViewer != null  ) {
                if ( item.GeneralListItemViewer.Response != null )
                {
				        count ++;
                }
			}
		}
		
		return count;
	}
	
	public bool OnFloor( GeneralResponse general ) {
		
		if ( general != null ) {
			
			// Refuses to take the last placed general off, showing a tip and returning false; a
			// null general returns false without a tip. general.Cell must be 0–8 because it
			// indexes matrix directly.
			if ( this.GetMatrixPlayers() > 1 ) {
				
				ClearMaxtrixItem( matrix[ general.Cell ] );
				
				GeneralManager.instance.updateGeneralCell( general.General_id, 255 );
				
				SendPlayerEmbattleRequest( general.General_id, (byte)255 );
				
				if ( generals == null ) {
					generals = this.GetComponentView<GeneralsListScript>();
				}
				
				generals.Wake( general.General_id );
				
				// Goes through the setter so the info panel and tactics view reset too.
				this.CurrentGeneral = null;
				
				return true;
			}
			
			appendTip("最后一个武将不能下阵", 0 );
			return false;
		}
		
		return false;
	}
	
	/// <summary>
	/// Rebuilds the board from list items already placed; isInitSend is true, so no requests are
	/// sent.
	/// </summary>
	private void UpdateGeneralList(List<GeneralListItemViewScript> listItems){
		if ( listItems != null ) {
			byte minCell = 255;
			foreach(GeneralListItemViewScript glivs in listItems){
				if(glivs.Response.Cell >= 0 && glivs.Response.Cell <= 8) {
					if(glivs.Response.Cell < minCell){
						minCell = glivs.Response.Cell;
					}
					this.PutGeneralFromListToMatrix(glivs,matrix[glivs.Response.Cell],true);
				}
			}
		}
	}
	
	private void OnDeleteGeneral(GeneralResponse Response) {
		if ( this.currentGeneral != null) {
			// Matches on General_instance_id; only the tactics view and panels are reset, not the
			// labels.
			if ( this.currentGeneral.General_instance_id == Response.General_instance_id ) {
				this.currentGeneral = null;
				this.tacticsViewer.Response = null;
				
				Utils.SetActive( this.objButtonArrage , false );
				Utils.SetActive( this.mObjIInfomations, false);
				Utils.SetActive( this.mObjTip, true);
			}
		}
	}
	
	/// <summary>
    /// 初始化阵型格子
    /// </summary>
    /// <param name='cell'>
    /// Cell.
    /// </param>
	private void InitMatrixCell(int cell) {
		// Re-enables the collider on the cell object itself, not on its children.
		matrix[cell].gameObject.GetComponent<BoxCollider>().enabled = true;
	}
	
	private void OnShowSpecialty() {
		ShowSpecialty=!ShowSpecialty;
		
		labelSpecialtyButtonName.text = ShowSpecialty ? "显示特性":"显示先手";
		SetShowSpecialty();
	}
	
	/// <summary>
	/// Cells without a general view are skipped.
	/// </summary>
	private void SetShowSpecialty() {
		foreach ( MatrixItemViewScript item in matrix) {
			if ( item.GeneralListItemViewer != null ) {
				item.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
			}
		}
	}

	#region implement PlayerPropertyUpdater
	/// <summary>
	/// Registered for initiative in _OnStart and unregistered in _OnDestroy; other properties are
	/// ignored.
	/// </summary>
	public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value) {
		if ( p == com.think.data.cache.player.Property.initiative ) {
			this.labelXG.text = Convert.ToString( value );
		}
	}
	#endregion
	
	private void UpdateGeneral(GeneralItem gItem) {
		byte cell = gItem.Response.Cell;
		if ( cell >= 0 && cell <=8 ) {
			MatrixItemViewScript m = matrix[cell];
			// Replaces the response on the view in the general's cell; that cell is expected to
			// already hold a view.
			m.GeneralListItemViewer.Response = gItem.Response;
		}			
	}
}
