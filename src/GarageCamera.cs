/*
 * Moves the garage camera rig and floor to a preset pose for each GarageState. TweenTo finds the
 * first CameraState with a matching state, then tweens the camera parent rotation, the camera's
 * local position and rotation, and the floor rotation over cameraTweenDuration; with no match,
 * nothing moves. Touch and auto rotation are off during the tween and come back afterwards
 * according to the preset's flags.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GarageCamera : MonoBehaviour {
	public GarageState targetState;
    public CameraTouchCtrl cameraControl;
    public AutoRotation autoRotationFloor;
    public float cameraTweenDuration = 0.5f;
    public List<CameraState>cameraStateList=new List<CameraState>();

    public void TweenTo(GarageState garageState)
    {
        targetState = garageState;
        CameraState.TweenTo(this.cameraStateList, targetState, this.cameraControl, this.autoRotationFloor, this.cameraTweenDuration);
    }

    [Serializable]
    public class CameraState
    {
        public GarageState state;
        public Transform cameraParentInfo;
        public Transform cameraInfo;
        public Transform floorInfo;
        public bool allowCameraTouchRotation = true;
        public bool allowCameraAutoRotation = true;
        public bool allowFloorAutoRotation = true;

        /// <summary>
        /// Earlier tweens are killed first, along with pending re-enable calls tagged by SetId with
        /// these same objects, so a quick second state change cannot switch controls back on
        /// mid-tween.
        /// </summary>
        public void TweenTo(CameraTouchCtrl camera, AutoRotation floorAutoRotation, float tweenTime)
        {
            DOTween.Kill(floorAutoRotation, false);
            DOTween.Kill(camera, false);
            DOTween.Kill(camera.cameraTransform, false);
            camera.ToggleCameraControl(false, false);
            if (floorAutoRotation != null)
            {
                floorAutoRotation.ToggleCameraControl(false);
                if (allowFloorAutoRotation)
                {
                    DOVirtual.DelayedCall(tweenTime, () =>
                    {
                        floorAutoRotation.ToggleCameraControl(allowFloorAutoRotation);
                    }).SetId(floorAutoRotation);
                }
                floorAutoRotation.transform.DOLocalRotate(floorInfo.localEulerAngles, tweenTime);
            }
            camera.transform.DOLocalRotate(cameraParentInfo.localEulerAngles, tweenTime);
            camera.cameraTransform.DOLocalMove(cameraInfo.localPosition, tweenTime);
            camera.cameraTransform.DOLocalRotate(cameraInfo.localEulerAngles, tweenTime);
            // When both camera flags are false, camera control stays off after the tween.
            if (this.allowCameraTouchRotation || allowCameraAutoRotation)
            {
                DOVirtual.DelayedCall(tweenTime, () =>
                {
                    camera.ToggleCameraControl(this.allowCameraTouchRotation, allowCameraAutoRotation);
                }).SetId(camera);
            }
        }
        public static void TweenTo(List<CameraState> list, GarageState targetState, CameraTouchCtrl camera, AutoRotation autoRotation, float tweenTime)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].state == targetState)
                {
                    list[i].TweenTo(camera, autoRotation, tweenTime);
                    break;
                }
            }
        }
    }
}
