/*
 * Scatters this node's child objects as debris once a tracked cart comes near. Awake records every
 * child's local pose and scale in parallel lists that share one index. StartFracture only sets a
 * flag. From then on, Update moves pieces already launched and, while a cart transform is set,
 * launches any piece within range of it. Launched pieces follow a hand-rolled integration of
 * gravity, per-frame damping and spin while they shrink, and each is hidden when it reaches the
 * minimum scale or the height floor. ResetFracture stops everything and restores the recorded
 * poses and visibility.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FensaVio
{
    /// <summary>
    /// 碎石裂开效果脚本
    /// <para>功能：实现碎石的爆炸式碎裂效果</para>
    /// <para>流程：</para>
    /// <para>1. 当矿车靠近时，根据矿车的移动方向和距离启动碎裂效果</para>
    /// <para>2. 碎石根据矿车的移动速度和距离进行有速度的爆开</para>
    /// <para>3. 碎石每个都有完全独立的运动轨迹</para>
    /// <para>4. 爆开时持续受到重力影响下降</para>
    /// <para>5. 碎石在落到地面后变小消失</para>
    /// <para>使用方法：将脚本挂载到产矿根节点上，配置矿车Transform后即可</para>
    /// </summary>
    public class StoneFractureEffect : MonoBehaviour
    {
        /// <summary>
        /// 矿车Transform，用于获取移动方向
        /// </summary>
        [Header("矿车控制")]
        [Tooltip("矿车Transform，用于获取移动方向")] public Transform minecartTransform;

        [Header("时间控制")] [Range(0, 5)] [Tooltip("碎裂延迟时间")]
        public float delayTime = 0f;

        [Range(0.5f, 50f)] [Tooltip("碎石激活范围，矿车距离碎石多近时开始散开")]
        public float activationRange = 2f;

        /// <summary>
        /// A piece launches only when both tests pass: its straight-line distance to the cart is
        /// within activationRange, and the length of that offset along the cart's forward axis is
        /// within this range. The projected length can never exceed the straight-line distance, so
        /// this range narrows the test only when set below activationRange.
        /// </summary>
        [Range(0.5f, 50f)] [Tooltip("碎石激活方向范围，矿车移动方向上的距离")]
        public float activationDirectionRange = 5f;

        /// <summary>
        /// 高度效果设置
        /// </summary>
        [Header("高度效果")]
        [Tooltip("地面高度阈值，低于此高度的碎石会缓和掉落")] [Range(-10f, 10f)]
        public float groundHeight = 0f;

        /// <summary>
        /// Floor in world Y: a piece whose next position would fall below it is clamped to it and
        /// then hidden.
        /// </summary>
        [Tooltip("碎石最小高度限制，碎石不会掉落到此高度以下")] [Range(-10f, 10f)]
        public float minHeight = -1f;

        [Tooltip("是否自动开始碎裂")]
        public bool autoStart = false;

        /// <summary>
        /// 碎裂力度，控制碎石飞散的速度
        /// </summary>
        [Header("碎裂参数")]
        [Tooltip("碎裂力度，控制碎石飞散的速度")] [Range(1f, 50f)]
        public float fractureForce = 10f;

        /// <summary>
        /// A random fraction from 0 up to this value is added to 1 and multiplies fractureForce.
        /// For example, 0.3 gives between 1× and 1.3× the base force before the height factor.
        /// </summary>
        [Tooltip("随机力度变化范围")] [Range(0, 1f)]
        public float forceRandomness = 0.3f;

        [Range(0, 10f)] [Tooltip("碎石旋转力度")]
        public float rotationForce = 2f;

        /// <summary>
        /// These two weights mix the horizontal push and straight up before normalizing, so they
        /// set the launch angle, not the speed. The defaults 0.5 and 2 give (0.5, 2) normalized ≈
        /// (0.24, 0.97), about 76° above horizontal.
        /// </summary>
        [Header("力度优化")] [Range(0.1f, 5f)] [Tooltip("Y方向力度倍数（垂直方向）")]
        public float yForceMultiplier = 2f; // Y方向力度倍数，增强向上飞溅效果

        [Range(0.1f, 2f)] [Tooltip("X、Z方向力度倍数（水平方向）")]
        public float horizontalForceMultiplier = 0.5f; // X、Z方向力度倍数，控制水平飞溅力度

        /// <summary>
        /// 高度影响系数，控制高度对力度的影响程度
        /// </summary>
        [Tooltip("高度影响系数，控制高度对力度的影响程度")] [Range(0f, 2f)]
        public float heightInfluence = 1f;

        [Tooltip("低处碎石的最小力度倍数")] [Range(0.1f, 1f)]
        public float lowHeightForceMultiplier = 0.3f;

        [Tooltip("高处碎石的最大力度倍数")] [Range(1f, 3f)]
        public float highHeightForceMultiplier = 2f;

        /// <summary>
        /// 运动控制设置
        /// </summary>
        [Header("运动控制")]
        [Tooltip("碎石运动速度衰减系数")] [Range(0.1f, 1f)]
        public float velocityDamping = 0.95f;

        /// <summary>
        /// Both damping factors multiply velocity and spin once per frame after moving, not once
        /// per second. For example, 0.95 at 60 frames per second leaves 0.95^60 ≈ 4.6% of the speed
        /// after one second.
        /// </summary>
        [Tooltip("碎石旋转速度衰减系数")] [Range(0.1f, 1f)]
        public float angularDamping = 0.9f;

        [Range(0, 100f)] [Tooltip("重力强度")]
        public float gravityStrength = 9.8f;

        /// <summary>
        /// 渐变消失效果
        /// </summary>
        [Header("消失效果")]
        [Range(0.1f, 10f)] [Tooltip("碎石消失时的缩放速度")]
        public float scaleDownSpeed = 2f;

        /// <summary>
        /// Pieces shrink by scaleDownSpeed times their original size per second, starting the frame
        /// they launch, and are hidden at this ratio. For example, speed 2 and minScale 0.1 hide a
        /// piece after about (1−0.1)/2 = 0.45 s.
        /// </summary>
        [Range(0, 1)] [Tooltip("碎石消失时的最小缩放比例")]
        public float minScale = 0.1f;

        /// <summary>
        /// 调试模式
        /// </summary>
        [Header("调试")]
        [Tooltip("是否在编辑器中显示调试信息")]
        public bool showDebugInfo = true;

        // 存储所有碎石的Transform组件
        private List<Transform> fragmentTransforms = new List<Transform>();
        // 存储每个碎石的初始位置和旋转，用于重置动画
        private List<Vector3> initialPositions = new List<Vector3>();
        private List<Quaternion> initialRotations = new List<Quaternion>();
        // 存储每个碎石的当前速度向量，用于物理模拟
        private List<Vector3> fragmentVelocities = new List<Vector3>();
        // 存储每个碎石的当前旋转速度，用于旋转模拟
        private List<Vector3> fragmentAngularVelocities = new List<Vector3>();
        // 存储每个碎石是否已被激活爆炸
        private List<bool> fragmentActivated = new List<bool>();
        // 存储每个碎石是否已完成动画（已消失）
        private List<bool> fragmentFinishJob = new List<bool>();
        // 存储每个碎石的初始缩放大小
        private List<Vector3> fragmentInitialScales = new List<Vector3>();
        /// <summary>
        /// 碎裂根节点的Transform组件，用于获取初始位置
        /// </summary>
        private Transform rootTransform;
        // 是否已经启动碎裂动画
        private bool isAnimating = false;
        /// <summary>
        /// 向外部暴露一个开始碎裂的接口
        /// </summary>
        [ContextMenu("StartFracture")]
        public void StartFracture()
        {
            // Only sets the flag: pieces launch only once the cart comes within range, and none
            // launch while minecartTransform is null.
            isAnimating = true;
        }
        private void Awake()
        {
            // 获取所有碎石子物体并初始化参数
            InitializeFragments();
        }
        
        void Update()
        {
            // Movement runs before the range check, so a piece launched this frame starts moving
            // on the next frame.
            if (isAnimating)
            {
                // 更新所有碎石的运动
                UpdateFragmentMovement();

                // 检查是否需要激活碎石（矿车靠近时）
                if (minecartTransform != null)
                {
                    CheckAndActivateFragments();
                }
            }
        }
        
        /// <summary>
        /// 初始化所有碎石的参数
        /// <para>1. 获取根节点引用</para>
        /// <para>2. 遍历所有子物体，记录初始位置、旋转和缩放</para>
        /// <para>3. 初始化速度向量和旋转速度向量</para>
        /// <para>4. 设置初始激活状态为false</para>
        /// </summary>
        private void InitializeFragments()
        {
            // 获取根节点的Transform用于计算相对位置
            rootTransform = transform;

            // 遍历所有子物体（碎石）
            for (int i = 0; i < rootTransform.childCount; i++)
            {
                // Only direct children are taken, in sibling order, and that order becomes the
                // index shared by every per-piece list. Children added or reordered after Awake
                // are not tracked.
                Transform child = rootTransform.GetChild(i);
                // 将子物体添加到碎石列表
                fragmentTransforms.Add(child);
                // 记录碎石的初始位置和旋转，用于后续重置
                initialPositions.Add(child.localPosition);
                initialRotations.Add(child.localRotation);
                // 记录初始缩放大小
                fragmentInitialScales.Add(child.localScale);
                // 初始化速度向量为零
                fragmentVelocities.Add(Vector3.zero);
                // 初始化旋转速度为零
                fragmentAngularVelocities.Add(Vector3.zero);
                // 初始化所有碎石为未激活状态
                fragmentActivated.Add(false);
                // 初始化未完成动画
                fragmentFinishJob.Add(false);
            }
        }
        
        /// <summary>
        /// 检查矿车与碎石的距离，判断是否需要激活碎石爆炸
        /// <para>使用两个半径判断：一个是激活范围，一个是激活方向范围</para>
        /// </summary>
        private void CheckAndActivateFragments()
        {
            if (!isAnimating)
            {
                return;
            }

            // 获取矿车当前位置
            Vector3 minecartPosition = minecartTransform.position;
            // 获取矿车的移动方向
            Vector3 minecartForward = minecartTransform.forward;

            // 遍历所有碎石判断是否需要激活
            for (int i = 0; i < fragmentTransforms.Count; i++)
            {
                // 如果碎石已激活则跳过
                if (fragmentActivated[i])
                    continue;

                Transform fragment = fragmentTransforms[i];
                // Destroyed pieces compare equal to null in Unity, so they are skipped here and in
                // the other loops.
                if (fragment == null)
                    continue;

                // 计算碎石与矿车的位置向量
                Vector3 toFragment = fragment.position - minecartPosition;

                // 计算与矿车距离
                float distance = toFragment.magnitude;
                // Projecting onto the cart's forward axis measures distance ahead or behind, so
                // pieces behind the cart within range also qualify. Example: a piece 1 ahead and 1
                // to the side gives distance ≈ 1.41 and forward distance 1.
                Vector3 forwardDistanceVector = Vector3.Dot(toFragment, minecartForward) * minecartForward;
                float forwardDistance = forwardDistanceVector.magnitude;

                // 判断是否在激活范围内
                if (distance <= activationRange && forwardDistance <= activationDirectionRange)
                {
                    // 激活碎石
                    ActivateFragment(i);
                }
            }
        }
        
        /// <summary>
        /// 激活单个碎石，使其开始爆炸运动
        /// </summary>
        /// <param name="index">碎石在列表中的索引</param>
        private void ActivateFragment(int index)
        {
            if (fragmentActivated[index])
            {
                return; // 如果已经激活则直接返回
            }

            // The height factor maps (height − groundHeight) × heightInfluence from −2..2 onto
            // lowHeightForceMultiplier..highHeightForceMultiplier, clamped at both ends. With the
            // defaults, a piece at ground height gets 1.15, one 2 above gets 2, and one 2 below
            // gets 0.3.
            Transform fragment = fragmentTransforms[index];
            // The piece is marked before its launch is computed, so the check loop never launches
            // it again. Its launch speed is fractureForce × (1 + random) × height factor. With the
            // defaults at ground height that is 11.5 to 14.95 per second. A piece straight above
            // or below the cart has no horizontal direction and launches straight up.
            fragmentActivated[index] = true;
            
            // 获取碎石的高度影响系数
            float heightMultiplier = CalculateHeightMultiplier(fragment.position.y);
            // 设置碎石初始运动参数
            float randomForce = fractureForce * (1 + UnityEngine.Random.Range(0, forceRandomness));
            
            // 应用高度影响系数
            randomForce *= heightMultiplier;

            // 计算出从矿车中心指向碎石中心的方向向量
            Vector3 directionToFragment = (fragment.position - minecartTransform.position).normalized;
            // 计算朝向场景水平的方向
            Vector3 initialForceDirection = new Vector3(directionToFragment.x, 0, directionToFragment.z).normalized;
            // 创建向上的方向向量
            Vector3 upDirection = Vector3.up;
            
            // 优化组合方向：增加Y方向权重，减小X、Z方向权重
            Vector3 optimizedDirection = initialForceDirection * horizontalForceMultiplier + upDirection * yForceMultiplier;
            // 重新标准化方向向量
            optimizedDirection = optimizedDirection.normalized;
            
            // 将优化后的方向向量与碎裂根节点合并作为初速度
            fragmentVelocities[index] = optimizedDirection * randomForce;

            // 设置随机旋转参数，添加高度影响
            if (rotationForce > 0)
            {
                // 高处碎石旋转更剧烈，低处碎石旋转更平稳
                float heightRotationMultiplier = UnityEngine.Mathf.Lerp(0.5f, 1.5f, heightMultiplier);
                // Spin is random per axis in degrees per second, scaled by 0.5 to 1.5 as the
                // height factor goes from 0 to 1; Lerp clamps, so any factor of 1 or more gives
                // 1.5. A rotationForce of 0 leaves the spin at zero.
                fragmentAngularVelocities[index] = new Vector3(
                    UnityEngine.Random.Range(-rotationForce, rotationForce) * heightRotationMultiplier,
                    UnityEngine.Random.Range(-rotationForce, rotationForce) * heightRotationMultiplier,
                    UnityEngine.Random.Range(-rotationForce, rotationForce) * heightRotationMultiplier
                );
            }
        }
        
        /// <summary>
        /// 更新所有碎石的运动状态
        /// <para>每帧调用来更新碎石的位置、旋转等属性</para>
        /// </summary>
        private void UpdateFragmentMovement()
        {
            // 遍历所有碎石进行运动更新
            for (int i = 0; i < fragmentTransforms.Count; i++)
            {
                // 只有已激活的碎石需要更新
                if (!fragmentActivated[i] || fragmentFinishJob[i])
                    continue;

                Transform fragment = fragmentTransforms[i];
                if (fragment == null)
                    continue;

                // 更新速度（受重力影响）
                fragmentVelocities[i] += Vector3.down * gravityStrength * Time.deltaTime;

                // 更新位置
                Vector3 newPosition = fragment.position + fragmentVelocities[i] * Time.deltaTime;

                // 限制y方向最低高度，防止碎石掉落到平面以下
                if (newPosition.y < minHeight)
                {
                    // Reaching the floor ends the piece at once: it is placed on the floor, hidden
                    // and marked finished, so the scaling step that follows skips it.
                    newPosition.y = minHeight;
                    // 碎石落地后，设置y方向速度为0，避免继续向下运动
                    if (fragmentVelocities[i].y < 0)
                    {
                        // An element read from a List of Vector3 is a copy, so y is changed on a
                        // local copy and written back.
                        Vector3 velocity = fragmentVelocities[i];
                        velocity.y = 0; // 落地后y方向速度归零
                        fragmentVelocities[i] = velocity;
                    }
                    // 碎石落地后立即消失
                    fragmentTransforms[i].gameObject.SetActive(false);
                    fragmentFinishJob[i] = true; // 标记动画已完成
                }

                // 更新碎石的缩放效果
                UpdateFragmentScaling(i);

                // 设置最终位置
                fragment.position = newPosition;

                // 应用旋转
                if (fragmentAngularVelocities[i] != Vector3.zero)
                {
                    // Multiplying on the right turns the piece about its own local axes by spin ×
                    // frame time, in degrees.
                    fragment.rotation *= Quaternion.Euler(fragmentAngularVelocities[i] * Time.deltaTime);
                }

                // 减少速度（阻力效果）
                fragmentVelocities[i] *= velocityDamping;

                // 减少旋转速度（阻力效果）
                fragmentAngularVelocities[i] *= angularDamping;
            }
        }
        
        /// <summary>
        /// 更新碎石的缩放效果，使碎石在飞行过程中逐渐变小
        /// </summary>
        /// <param name="index">碎石在列表中的索引</param>
        private void UpdateFragmentScaling(int index)
        {
            // 如果碎石已完成动画，则不再更新缩放
            if (fragmentFinishJob[index])
                return;

            Transform fragment = fragmentTransforms[index];
            if (fragment == null)
                return;

            // 计算当前缩放比例
            Vector3 currentScale = fragment.localScale;
            Vector3 initialScale = fragmentInitialScales[index];
            // Scale is judged by the x ratio alone and rebuilt as the initial scale times that one
            // ratio, so pieces shrink uniformly.
            float currentScaleRatio = currentScale.x / initialScale.x;

            // 如果已经达到最小缩放比例，则隐藏碎石
            if (currentScaleRatio <= minScale)
            {
                // A piece is hidden on the call after it reaches minScale, because the Max clamp
                // below stops at exactly minScale.
                fragment.gameObject.SetActive(false);
                fragmentFinishJob[index] = true;
                return;
            }

            // 根据设置的速度逐渐减小缩放
            float newScaleRatio = currentScaleRatio - scaleDownSpeed * Time.deltaTime;
            // 确保不小于最小缩放比例
            newScaleRatio = Mathf.Max(newScaleRatio, minScale);

            // 应用新的缩放比例
            fragment.localScale = initialScale * newScaleRatio;
        }
        
        /// <summary>
        /// 重置所有碎石到初始状态的方法
        /// <para>功能：停止碎裂动画，恢复碎石到初始位置和旋转</para>
        /// </summary>
        [ContextMenu("ResetFracture")]
        public void ResetFracture()
        {
            // Clearing the flag stops Update from moving pieces against the restored poses. Pieces
            // become active again even if they were hidden on the floor or at minimum scale.
            isAnimating = false;
            // 重置所有碎石的位置和旋转到初始状态
            for (int i = 0; i < fragmentTransforms.Count; i++)
            {
                Transform fragment = fragmentTransforms[i];
                if (fragment == null)
                    continue;

                // 重置速度为零
                fragmentVelocities[i] = Vector3.zero;

                // 重置旋转速度为零
                fragmentAngularVelocities[i] = Vector3.zero;

                // 重置激活状态
                fragmentActivated[i] = false;
                
                // 重置完成状态
                fragmentFinishJob[i] = false;
                
                fragmentTransforms[i].gameObject.SetActive(true);
                // 恢复到初始位置和旋转
                if (i < initialPositions.Count && i < initialRotations.Count && i < fragmentInitialScales.Count)
                {
                    fragment.localPosition = initialPositions[i];
                    fragment.localRotation = initialRotations[i];
                    // 恢复初始缩放大小
                    fragment.localScale = fragmentInitialScales[i];
                }
            }
        }

        /// <summary>
        /// 记录当前碎石的位置和旋转作为新的初始状态
        /// <para>使用场景：调整碎石位置后，重新记录初始状态</para>
        /// </summary>
        public void RecordInitialPositions()
        {
            // 清空原有数据
            initialPositions.Clear();
            initialRotations.Clear();
            fragmentInitialScales.Clear();

            // 记录当前所有碎石的位置和旋转
            for (int i = 0; i < fragmentTransforms.Count; i++)
            {
                // This re-reads the current poses of the pieces already tracked and picks up no
                // new children. Recording during a fracture captures moved, shrunken poses, which
                // ResetFracture will then restore.
                Transform fragment = fragmentTransforms[i];
                if (fragment != null)
                {
                    initialPositions.Add(fragment.localPosition);
                    initialRotations.Add(fragment.localRotation);
                    // 记录初始缩放大小
                    fragmentInitialScales.Add(fragment.localScale);
                }
                else
                {
                    // A destroyed fragment keeps its slot, so the lists stay on fragmentTransforms'
                    // indices.
                    initialPositions.Add(Vector3.zero);
                    initialRotations.Add(Quaternion.identity);
                    fragmentInitialScales.Add(Vector3.one);
                }
            }
        }
        
        /// <summary>
        /// 计算基于碎石高度的力度倍数
        /// <para>使用线性插值计算高度影响系数</para>
        /// <para>确保高处碎石受到的影响更大，低处碎石受到的影响较小</para>
        /// </summary>
        /// <param name="fragmentHeight">碎石的Y轴坐标</param>
        /// <returns>返回基于高度的力度倍数</returns>
        private float CalculateHeightMultiplier(float fragmentHeight)
        {
            // 使用线性插值计算高度影响系数
            float t = Mathf.Clamp01(((fragmentHeight - groundHeight) * heightInfluence + 2f) / 4f);
            
            // 使用线性插值计算最终的倍数
            return Mathf.Lerp(lowHeightForceMultiplier, highHeightForceMultiplier, t);
        }

        /// <summary>
        /// 设置矿车Transform引用
        /// </summary>
        /// <param name="minecartTransform">矿车Transform</param>
        public void SetMinecartTransform(Transform minecartTransform)
        {
            // Replacing the cart mid-fracture changes what later launches are measured from;
            // pieces already launched keep their velocity.
            this.minecartTransform = minecartTransform;
        }

        public void ClearMinecartTransform()
        {
            // With no cart, launched pieces keep moving but no new ones launch.
            minecartTransform = null;
        }
    }
}
