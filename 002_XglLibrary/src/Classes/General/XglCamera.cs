using GlmNet;

using System;

namespace XglLibrary.Classes.General
{
    /// <summary>
    /// Fly-style camera driven by yaw, pitch and roll in degrees; front, right and up are rebuilt
    /// from the angles on each view or look-at request.
    /// </summary>
    public class XglCamera
    {
        private vec3 _target = new vec3(0, 0, 0);
        private vec3 _position;
        private vec3 _front;
        private vec3 _right = new vec3(-1, 0, 0);
        private vec3 _up = new vec3(0, 1, 0);
        private vec3 _world_up;

        // eular angles
        private float _yaw = YAW; //-90

        /// <summary>
        /// Pitch and roll stay 0 with the parameterless constructor, which also leaves speed,
        /// sensitivity and zoom at 0.
        /// </summary>
        private float _pitch; //0
        private float _roll; //0

        // camera options
        private float _movementSpeed; //2.5
        private float _mouseSensitivity; //0.1
        private float _zoom; //45

        private const float YAW = -90.0f;

        private const float PITCH = 0.0f;

        private const float SPEED = 2.5f;
        private const float SENSITIVITY = 0.1f;
        private const float ZOOM = 45.0f;

        public float Pitch { get => _pitch; set => _pitch = value; }

        public float Yaw { get => _yaw; set => _yaw = value; }

        public float Roll { get => _roll; set => _roll = value; }

        public vec3 Target { get => _target; set => _target = value; }
        public vec3 Position { get => _position; set => _position = value; }
        public vec3 Up
        {
            get => _up;
            set => _up = value;
        }

        public vec3 Right
        {
            get => _right;
            set => _right = value;
        }

        /// <summary>
        /// Leaves world up at zero, so the cross product in UpdateCameraVectors gives a zero right
        /// vector until a world up is set.
        /// </summary>
        public XglCamera()
        {
        }

        /// <summary>
        /// World up seeds the up vector; the vectors are then derived from yaw -90 and pitch 0,
        /// giving front (0,0,-1).
        /// </summary>
        public XglCamera(vec3 position, vec3 world_up)
        {
            this._movementSpeed = SPEED;
            this._mouseSensitivity = SENSITIVITY;
            this._zoom = ZOOM;

            this._position = position;
            this._world_up = world_up;
            this._up = world_up;

            this._pitch = PITCH;
            this._yaw = YAW;
            this._roll = 0.0f;

            UpdateCameraVectors();
        }

        public void UpdatePositions(vec3 position)
        {
            this._position = position;
            UpdateCameraVectors();
        }

        public void UpdatePositions()
        {
            UpdateCameraVectors();
        }

        // returns the view matrix calculated using Eular Angles and the LookAt Matrix
        public mat4 GetViewMatrix()
        {
            // Create new Right, Up and Front from the Pitch, Roll and Yaw
            UpdateCameraVectors();
            // Looks one unit along front, so the Target property is ignored here.
            vec3 target = _position + _front;

            return glm.lookAt(_position, target, _up);
        }

        public mat4 LookAt()
        {
            UpdateCameraVectors();
            // Aims at Target rather than along front; up still comes from the angles.
            return glm.lookAt(_position, _target, _up);
        }

        // apply the inverse of a given transformation matrix to the camera
        public void SetCameraMatrix(mat4 transform)
        {
            // The view matrix is the inverse of the camera matrix
            mat4 view_matrix = glm.inverse(transform);

            // Calculate the camera position
            _position = new vec3(view_matrix[3][0], view_matrix[3][1], view_matrix[3][2]);

            // Calculate the camera's up vector
            _world_up = new vec3(view_matrix[1][0], view_matrix[1][1], view_matrix[1][2]);
        }

        /// <summary>
        /// Distance is speed times elapsed time, e.g. 2.5 * 0.04 s = 0.1 units; roll is not
        /// applied.
        /// </summary>
        public void ProcessKeyboard(CameraMovement direction, float deltaTime)
        {
            float velocity = _movementSpeed * deltaTime;
            switch (direction)
            {
                case CameraMovement.Forward:
                    _position += _front * velocity;
                    break;

                case CameraMovement.Backward:
                    _position -= _front * velocity;
                    break;

                case CameraMovement.Left:
                    _position -= _right * velocity;
                    break;

                case CameraMovement.Right:
                    _position += _right * velocity;
                    break;
            }
        }

        // process mouse movement
        public void ProcessMouseMovement(float xoffset, float yoffset, bool constrainPitch = true)
        {
            // With sensitivity 0.1 a 50-pixel drag turns 5 degrees.
            xoffset *= _mouseSensitivity;
            yoffset *= _mouseSensitivity;

            _yaw += xoffset; //Until -360 (left) or 360 (right)
            _pitch += yoffset; //89°

            // Clamping below 90 degrees keeps front from becoming parallel to world up, where the
            // cross product would collapse.
            if (constrainPitch)
            {
                if (_pitch > 89.0f)
                    _pitch = 89.0f;
                if (_pitch < -89.0f)
                    _pitch = -89.0f;
            }

            // Yaw past a full turn jumps back to 0 instead of wrapping by 360, so the view
            // direction can jump.
            if (this._yaw > 360 || this._yaw < -360)
                this._yaw = 0;

            UpdateCameraVectors();
        }

        // calculates the front vector from the Camera's eular Angles
        private void UpdateCameraVectors()
        {
            vec3 front = new vec3();
            // Yaw -90 and pitch 0 give (0, 0, -1), looking down negative Z.
            front.x = (float)(Math.Cos(glm.radians(_yaw)) * Math.Cos(glm.radians(_pitch)));
            front.y = (float)Math.Sin(glm.radians(_pitch));
            front.z = (float)(Math.Sin(glm.radians(_yaw)) * Math.Cos(glm.radians(_pitch)));

            _front = glm.normalize(front);

            // Also re-calculate the Right and Up vector
            // Normalize the vectors, because their length gets closer to 0 the
            // more you look up or down which results in slower movement.
            _right = glm.normalize(glm.cross(_front, _world_up));
            // Up is rebuilt from right and front, so the three vectors stay orthogonal.
            _up = glm.normalize(glm.cross(_right, _front));
        }

        // process mouse scroll wheel
        public void ProcessMouseScroll(float yoffset)
        {
            // Scrolling up narrows the field; the value is held between 1 and 45.
            _zoom -= yoffset;
            if (_zoom < 1.0f)
            {
                _zoom = 1.0f;
            }

            if (_zoom > ZOOM)
            {
                _zoom = ZOOM;
            }
        }

        /// <summary>
        /// Reads the translation column of the inverted view matrix, which is the eye position in
        /// world space.
        /// </summary>
        public vec3 GetCameraPos(mat4 view_matrix)
        {
            // Invert the 4x4 view matrix
            mat4 inv_view = glm.inverse(view_matrix);

            // Return the 4th row of the inverted view matrix as a vec3
            return new vec3(inv_view[3][0], inv_view[3][1], inv_view[3][2]);
        }

        public vec3 Eye()
        {
            //Calculate View Matrix
            mat4 _view = GetViewMatrix();
            //Extract Eye/Camera Position From View Matrix
            return GetCameraPos(_view);
        }
    }
}
