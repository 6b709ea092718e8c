/*
 * Shows library entries in a sideways carousel built from three reusable panels placed at -620, 0
 * and 620 on x. UIInit loads the panel prefab, creates the panels and fills them through setTarget
 * with the entry before the target, the target and the entry after it. The arrow buttons call
 * movePanel, which slides every panel one cell and blocks further moves. The tween of the panel
 * heading for the centre calls back onComplete, which puts the panels back in their slots and
 * calls setTarget with the centred entry. Slot order comes from the order in which _panelList
 * enumerates its keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using WeldaNex;

namespace AppDefine{
    public enum FRAMELATE : int
    {
        HIGH = 60,
        LOW = 30
    }
}

public class UIPageOther_LibraryDetail : UIPageAppBase
{
    private const string  RES_ID_UIOBJECT_LIBLARYDETAIL = "RES_ID_UIOBJECT_LIBRARYDETAIL";
    /// <summary>
    /// Horizontal spacing between panel slots: the home positions are -620, 0 and 620 on x, and
    /// each move shifts every panel by this much.
    /// </summary>
    private const float CELL_WIDTH = 620f;
	private const float OFFSET_TRANSFORM_Y = 0;
    [SerializeField]
    private UIButton _btnRight = default(UIButton);
    [SerializeField]
    private UIButton _btnLeft = default(UIButton);
    private Vector3 _previousPosition = new Vector3(-CELL_WIDTH,0);
    private Vector3 _currentPosition = new Vector3(0,0);
    private Vector3 _followingPosition = new Vector3(CELL_WIDTH,0);
    private int _currentTargetCode;
    /// <summary>
    /// A 1-based position in the enumeration of _panelList for the panel treated as centred;
    /// setTarget resets it to 2, and movePanel steps it to the panel about to slide into the
    /// centre.
    /// </summary>
    private int _currentPanelNumber;
    /// <summary>
    /// Maps each panel to its home position; the code treats key enumeration order as slot order 1,
    /// 2, 3 (previous, current, following), so it relies on the dictionary enumerating keys in
    /// insertion order.
    /// </summary>
    private Dictionary<UIObjectLibraryDetail, Vector3> _panelList = new Dictionary<UIObjectLibraryDetail, Vector3>();
    private ReactiveProperty<List<API_library_getList.LibInfo>> _libList = new ReactiveProperty<List<API_library_getList.LibInfo>>();
    /// <summary>
    /// Cleared while a slide tween runs and set again in onComplete, so arrow presses during an
    /// animation are ignored; it stays false until UIInit has filled the panels.
    /// </summary>
    private bool _enableMovePanel;
    private API_library_getList.LibInfo _previousLibInfo;
    private API_library_getList.LibInfo _currentLibInfo;
    private API_library_getList.LibInfo _followingLibInfo;
    private UIPageOther_Library.Sender _sender;

    public List<API_library_getList.LibInfo> LibList{
        get {return this._libList.Value;}
        set {this._libList.Value = value;}
    }

    protected override IEnumerator UIInit()
    {
        // Requests the panel prefab and polls once per frame until loading ends, then yields one
        // more frame before reading the sender.
        ContentRoot.LoadRequest(RES_ID_UIOBJECT_LIBLARYDETAIL);
        while (!ContentRoot.IsLoadEnd) {
            yield return 0;
        }
        yield return null;
        _sender = GetSenderObject<UIPageOther_Library.Sender>();
		// With a single entry there is nothing to cycle to, so both arrows are hidden.
		if(_sender.LibList.Count == 1) {
			_btnLeft.gameObject.SetActive(false);
			_btnRight.gameObject.SetActive(false);
		} else {
			_btnLeft.gameObject.SetActive(true);
			_btnRight.gameObject.SetActive(true);
		}
        // Panels are created in previous, current, following order, which fixes the slot order
        // later used to fill and move them.
        List<Vector3> posList = new List<Vector3>(){_previousPosition,_currentPosition,_followingPosition};
        foreach(Vector3 targetPos in posList){
            GameObject go = CreateWork(ContentRoot.GetResource<
            GameObject>(RES_ID_UIOBJECT_LIBLARYDETAIL),transform);
            UIObjectLibraryDetail panel = go.GetComponent<UIObjectLibraryDetail>();
            panel.transform.localPosition = targetPos;
            _panelList.Add(panel, targetPos);
        }
        _currentTargetCode = _sender.TargetCode;
        var stopFlg = false;
        _followingLibInfo = null;
        _currentLibInfo = null;
        _previousLibInfo = null;
        // Walks the list up to the target, keeping the last entry seen before it, then takes the
        // entry right after it; for codes A, B, C and target B the slots get A, B, C, and for
        // target C the following slot stays empty until the wrap below fills it with A.
        foreach(API_library_getList.LibInfo libInfo in _sender.LibList)
        {
            if(stopFlg)
            {
                _followingLibInfo = libInfo;
                break;
            }

            if(libInfo.ITEM_CODE == _currentTargetCode){
                _currentLibInfo = libInfo;
                stopFlg = true;
            } else {
                _previousLibInfo = libInfo;
            }
        }

        // When the target is first in the list, the previous slot shows the target itself and the
        // following one its next entry; when it is last, the following slot wraps to the first entry.
        if(_previousLibInfo == null)
        {
            _previousLibInfo = _currentLibInfo;
            _followingLibInfo = _followingLibInfo ?? _currentLibInfo;
        }
        else if(_followingLibInfo == null) {
            _followingLibInfo = _sender.LibList[0];
        }
        // setTarget repeats the search and writes the three entries into the panels; moving is
        // enabled only after that.
        setTarget(_currentTargetCode);
        _enableMovePanel = true;
    }
    protected override void GNaviSetting()
    {
    }

    protected override void UIButtonClicked(UIButton btn)
    {
        // Dispatches on the clicked button's GameObject name, so these strings must match the
        // button names in the scene.
        switch (btn.name)
        {
            case "btnRight":
                movePanel(false);
                break;
            case "btnLeft":
                movePanel(true);
                break;
            case "btnClose":
                ContentRoot.BackPage();
                break;
            case "btnBBS":
                SAAudioManager.Play("RES_ID_SE_UI_Button_Main",false, 2.0f);
                // Opens the message view for the entry in the centre slot, identified by its item
                // code and name.
                UIPageMessageDialog_MessageView.OpenDialog(ContentRoot, new MessageTargetInfo(
                    MessageTargetCodeDiv.Item,
                    this._currentLibInfo.ITEM_CODE,
                    this._currentLibInfo.ITEM_NAME
                 ));
                break;
        }
    }
    private void setTarget(int targetCode)
    {
        _currentTargetCode = targetCode;
        var stopFlg = false;
        _followingLibInfo = null;
        _currentLibInfo = null;
        _previousLibInfo = null;
        foreach(API_library_getList.LibInfo libInfo in _sender.LibList)
        {
            if(stopFlg)
            {
                _followingLibInfo = libInfo;
                break;
            }

            if(libInfo.ITEM_CODE == _currentTargetCode){
                _currentLibInfo = libInfo;
                stopFlg = true;
            } else {
                _previousLibInfo = libInfo;
            }
        }

        if(_previousLibInfo == null)
        {
            _previousLibInfo = _currentLibInfo;
            _followingLibInfo = _followingLibInfo ?? _currentLibInfo;
        }
        else if(_followingLibInfo == null) {
            _followingLibInfo = _sender.LibList[0];
        }

        // Assigns entries by enumeration position: the first panel gets the previous entry, the
        // second the current entry and the third the following entry.
        var count = 1;
        foreach(UIObjectLibraryDetail panel in _panelList.Keys)
        {
            switch(count)
            {
                case 1 :
                    panel.LibInfo = this._previousLibInfo;
                    break;
                case 2 :
                    panel.LibInfo = this._currentLibInfo;
                    break;
                case 3 :
                    panel.LibInfo = this._followingLibInfo;
                    break;
            }
            count++;
        }

        // After the refill the centre panel holds the target again, so the index returns to 2.
        _currentPanelNumber = 2;
    }
    private void movePanel(bool toPrevious)
    {
        // Ignored while a tween is running or before UIInit has finished.
        if(_enableMovePanel)
        {
            _enableMovePanel = false;
            var moveWidth = 0f;
            if(toPrevious)
            {
                // Moving to the previous entry shifts the tracked index down by one, with wrap-around,
                // while panels slide right by one cell width.
                _currentPanelNumber = getPanelCount(_currentPanelNumber,-1);
                moveWidth = CELL_WIDTH;
            }else {
                _currentPanelNumber = getPanelCount(_currentPanelNumber,1);
                moveWidth = -CELL_WIDTH;
            }

            var count = 1;
            // Every panel slides by the same width; for a move to the next entry from index 2, the
            // index becomes 3 and the panels go from -620, 0, 620 to -1240, -620, 0, which brings
            // the third panel to the centre.
            foreach(UIObjectLibraryDetail panel in _panelList.Keys)
            {
                Vector3 movePosition = new Vector3(panel.transform.localPosition.x + moveWidth, panel.transform.localPosition.y);
                // Only the tween of the panel landing in the centre calls back, so the end of a
                // move is handled once; iTween calls the method by name on this GameObject, so the
                // name must stay onComplete.
                if(count == _currentPanelNumber){
                    iTween.MoveTo(panel.gameObject,iTween.Hash(
                    "islocal", true,
                    "position",movePosition,
                    "time", 0.5,
                    "easetype", "easeInOutQuart",
                    "oncomplete", "onComplete",
                    "oncompletetarget", gameObject));
                }else{
                    iTween.MoveTo(panel.gameObject,iTween.Hash(
                    "islocal", true,
                    "position",movePosition,
                    "time", 0.5,
                    "easetype", "easeInOutQuart"));
                }
                count++;
            }
        }
    }

    /// <summary>
    /// Public so that iTween can invoke it by name when the centre-bound tween ends; it re-enables
    /// moves before the panels are refilled.
    /// </summary>
    public void onComplete()
    {
        _enableMovePanel = true;
        foreach(UIObjectLibraryDetail panel in _panelList.Keys)
        {
            if(panel.gameObject.transform.localPosition.x < _previousPosition.x ){
                panel.gameObject.transform.localPosition = _followingPosition;
            }else if(panel.gameObject.transform.localPosition.x > _followingPosition.x) {
                panel.gameObject.transform.localPosition = _previousPosition;
            }
            panel.gameObject.transform.localPosition = _panelList[panel];
        }
        // Each panel is then put back in its home slot (the panels are refilled, so the wrap above
        // leaves no trace); the centred entry becomes the target.
        setTarget(getTargetPanel(_currentPanelNumber).LibInfo.ITEM_CODE);
    }
    
    /// <summary>
    /// Steps a 1-based slot index by the offset and wraps it over 1 to 3: 1 with -1 gives 3, 3 with
    /// +1 gives 1, and 2 with +1 gives 3.
    /// </summary>
    private int getPanelCount(int count,int offset){
        count += offset;
        if(count < 1){
            count = 3;
        }else if(count > 3){
            count = 1;
        }
        return count;
    }
    /// <summary>
    /// Returns the panel at the given 1-based position in the enumeration order of _panelList, or
    /// null when the position is outside 1 to 3.
    /// </summary>
    private UIObjectLibraryDetail getTargetPanel(int targetCount){
        var count = 1;
        UIObjectLibraryDetail targetPanel = null;
        foreach(UIObjectLibraryDetail panel in _panelList.Keys)
        {
            if(targetCount == count){
                targetPanel = panel;
                break;
            }
            count++;
        }
        return targetPanel;
    }
}
