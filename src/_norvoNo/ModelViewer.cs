/*
 * Displays a mesh read from binary STL data in the project resources inside an OpenGL control
 * docked in a WinForms panel. It can also draw world axis arrows and, while the adjust form is
 * open, arrows for the CoM frame. InitializeGLControl creates the control and reads the mesh, the
 * Load handler builds shaders and vertex buffers, and Paint rebuilds projection, view and model
 * matrices each frame from the stored positions, scale, zoom and lighting. Orientation lives in
 * three matrices: comRotationMatrix supplies the local axes, baseRotationMatrix is the window
 * orientation built around them, and dynamicRotationMatrix is the live rotation, set from absolute
 * angles or accumulated from velocities. Setters store state and call Redraw, which invalidates
 * the control or defers to EndUpdate during a batch, and Unsubscribe frees the GL objects and
 * disposes the control.
 */
using OpenTK.Mathematics;
using OpenTK.GLControl;
using OpenTK.Graphics.OpenGL4;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static _norvoNo.PeldeTorProgram;
using _norvoNo.Properties;

namespace _norvoNo
{
    public class ModelViewer : IHasName, IRegistryItem
    {
        /// <summary>
        /// May stay null; every error message goes through ?. on it, so without it failures in
        /// loading, painting or unsubscribing are swallowed without any message.
        /// </summary>
        public PublicFunctions _publicFunctions;

        public string name { get; set; }
        public string model { get; set; }
        private ThreeAxis _posCoM;
        private ThreeAxis _orientationCoM;
        private ThreeAxis _posWindow;
        private ThreeAxis _orientationWindow;
        /// <summary>
        /// True between BeginUpdate and EndUpdate; while set, Redraw only records that a repaint is
        /// owed in _needsRedraw.
        /// </summary>
        private bool _batchUpdating = false;
        private bool _needsRedraw = false;

        /// <summary>
        /// These return references to the backing fields, so callers can change components in
        /// place; such writes call no Redraw and do not rebuild comRotationMatrix or
        /// baseRotationMatrix, unlike the Set methods.
        /// </summary>
        public ref ThreeAxis posCoM => ref _posCoM;
        public ref ThreeAxis orientationCoM => ref _orientationCoM;
        public ref ThreeAxis posWindow => ref _posWindow;
        public ref ThreeAxis orientationWindow => ref _orientationWindow;

        /// <summary>
        /// One entry per vertex, each holding x, y, z; every three consecutive entries form one
        /// triangle, so Count is three times the triangle count and is passed straight to
        /// DrawArrays as a vertex count.
        /// </summary>
        private readonly List<float[]> triangles = new List<float[]>();
        /// <summary>
        /// Uniform model scale used by the model matrix, the world axis size and the fit
        /// calculation; SetScale keeps it at 0.01 or more, but direct assignment bypasses that
        /// floor.
        /// </summary>
        public float scale { get; set; }
        /// <summary>
        /// Subtracted from the base view distance of 50 in perspective mode and turned into a size
        /// ratio in orthographic mode; SetZoom clamps it to -500 to 500.
        /// </summary>
        public float zoom { get; set; }
        public bool showAxis { get; set; }
        /// <summary>
        /// Never set by either constructor, so it starts false and Paint uses the 45° perspective
        /// projection until a caller changes it.
        /// </summary>
        public bool useOrthographic { get; set; }
        /// <summary>
        /// Brightness for surfaces facing away from the camera; diffuse is the brightness for
        /// surfaces facing it, and the fragment shader blends between them.
        /// </summary>
        public float ambient { get; set; }
        public float diffuse { get; set; }

        /// <summary>
        /// Null until InitializeGLControl runs and again after Unsubscribe; every GL call first
        /// makes this control's context current.
        /// </summary>
        private GLControl? glControl;
        /// <summary>
        /// Set while the ModelAdjust form opened by Adjust is showing; Paint draws the CoM arrows
        /// only while it is true, and it also blocks a second form.
        /// </summary>
        private bool adjustOpen = false;
        /// <summary>
        /// Set at the end of InitializeGLControl; it makes repeated initialisation a no-op and,
        /// together with _glInitialized, gates painting and buffer uploads.
        /// </summary>
        private bool subscribed = false;
        /// <summary>
        /// Becomes true only after the Load handler has built shaders and buffers, so no GL object
        /// is touched before it exists.
        /// </summary>
        private bool _glInitialized = false;
        /// <summary>
        /// Defines the CoM frame; its first, second and third columns serve as local X, Y and Z
        /// axes for the base, dynamic and step rotations and for the CoM arrows.
        /// </summary>
        private Matrix4 comRotationMatrix = Matrix4.Identity;
        /// <summary>
        /// Window orientation built by SetBaseOrientation around the CoM axes; it must be rebuilt
        /// whenever comRotationMatrix changes.
        /// </summary>
        private Matrix4 baseRotationMatrix = Matrix4.Identity;
        /// <summary>
        /// Live rotation applied after the base rotation; SetRotation replaces it,
        /// ApplyVelocityRotation multiplies onto it, and the Reset methods zero one decomposed
        /// angle.
        /// </summary>
        private Matrix4 dynamicRotationMatrix = Matrix4.Identity;
        /// <summary>
        /// Consecutive low-velocity update counts per axis used by UpdateZeroTracking.
        /// </summary>
        private int yawZeroFrames = 0;
        private int pitchZeroFrames = 0;
        private int rollZeroFrames = 0;
        /// <summary>
        /// With the 0.05 velocity limit, ten quiet updates in a row on one axis trigger that axis's
        /// reset.
        /// </summary>
        private const int ZERO_FRAME_THRESHOLD = 10;

        /// <summary>
        /// Lit program for the mesh; unlitShaderProgram draws the axis lines in flat colours.
        /// </summary>
        private int shaderProgram;
        private int unlitShaderProgram;
        /// <summary>
        /// Zero until a buffer is built; Paint and Unsubscribe test for zero before using or
        /// deleting each handle.
        /// </summary>
        private int vao;
        private int vbo;
        private int axisVao;
        private int axisVbo;
        private int comAxisVao;
        private int comAxisVbo;

        /// <summary>
        /// Parameterless setup with fixed values: everything at the origin, scale 1, zoom -50
        /// (camera 100 units away), no ambient and 0.7 diffuse light.
        /// </summary>
        public ModelViewer()
        {
            name = string.Empty;
            model = string.Empty;
            _posCoM = new ThreeAxis(0f, 0f, 0f);
            _orientationCoM = new ThreeAxis(0f, 0f, 0f);
            _posWindow = new ThreeAxis(0f, 0f, 0f);
            _orientationWindow = new ThreeAxis(0f, 0f, 0f);
            scale = 1f;
            zoom = -50f;
            ambient = 0f;
            diffuse = 0.7f;
        }

        /// <summary>
        /// Any argument left null takes the shared default viewer's value, except scale and zoom,
        /// which fall back to 1 and -50; showAxis defaults to false, so Defaults is used for it
        /// only when null is passed explicitly.
        /// </summary>
        public ModelViewer(string name, string model,
            ThreeAxis? posCoM = null, ThreeAxis? orientationCoM = null,
            ThreeAxis? posWindow = null, ThreeAxis? orientationWindow = null,
            float? scale = null, float? zoom = null, bool? showAxis = false,
            float? ambient = null, float? diffuse = null)
        {
            this.name = name;
            this.model = model;
            // Assigns through the ref property, which writes the backing field directly.
            this.posCoM = posCoM ?? Defaults.defaultModelViewer.posCoM;
            this.orientationCoM = orientationCoM ?? Defaults.defaultModelViewer.orientationCoM;
            this.posWindow = posWindow ?? Defaults.defaultModelViewer.posWindow;
            this.orientationWindow = orientationWindow ?? Defaults.defaultModelViewer.orientationWindow;
            this.scale = scale ?? 1f;
            this.zoom = zoom ?? -50f;
            this.showAxis = showAxis ?? Defaults.defaultModelViewer.showAxis;
            this.ambient = ambient ?? Defaults.defaultModelViewer.ambient;
            this.diffuse = diffuse ?? Defaults.defaultModelViewer.diffuse;
        }

        /// <summary>
        /// Batches are not counted: one EndUpdate ends the batch however many BeginUpdate calls
        /// came before it, and starting a batch discards any pending redraw flag.
        /// </summary>
        public void BeginUpdate()
        {
            _batchUpdating = true;
            _needsRedraw = false;
        }

        /// <summary>
        /// Issues at most one Redraw for the whole batch, and only if some call inside it requested
        /// one.
        /// </summary>
        public void EndUpdate()
        {
            _batchUpdating = false;
            if (_needsRedraw)
            {
                Redraw();
                _needsRedraw = false;
            }
        }

        /// <summary>
        /// Must run before anything can be drawn; a second call returns at once while the first
        /// control is still attached.
        /// </summary>
        public void InitializeGLControl(Panel parentPanel, PublicFunctions publicFunctions = null)
        {
            if (subscribed) return;
            if (parentPanel == null)
                throw new ArgumentNullException(nameof(parentPanel), "Parent panel cannot be null.");

            // Stored before LoadSTL so that loading errors can already be reported.
            _publicFunctions = publicFunctions;
            // Fills the panel; the Resize handler keeps the GL viewport matched to it.
            glControl = new GLControl { Dock = DockStyle.Fill };
            glControl.Load += new EventHandler(GLControl_Load);
            glControl.Paint += new PaintEventHandler(GLControl_Paint);
            glControl.Resize += new EventHandler(GLControl_Resize);
            parentPanel.Controls.Add(glControl);
            // Reads the mesh into triangles. GPU buffers are built here only when GL is already
            // initialised; otherwise the Load handler's SetupModelBuffers uploads the vertices
            // read here.
            LoadSTL();
            subscribed = true;
        }

        /// <summary>
        /// Runs once the control's context exists: builds both shader programs and all three vertex
        /// buffers, then marks GL as ready.
        /// </summary>
        private void GLControl_Load(object? sender, EventArgs e)
        {
            // GL calls act on the current context, so it is made current before any state or
            // object is created.
            glControl!.MakeCurrent();
            GL.ClearColor(Color.LightSlateGray);
            GL.Enable(EnableCap.DepthTest);
            CreateShaders();
            SetupModelBuffers();
            SetupAxisBuffers();
            SetupCoMAxisBuffers();
            // Set before UpdateCoMAxisGeometry, which returns early while the flag is false, so
            // the arrows reflect any CoM orientation set before Load.
            _glInitialized = true;
            UpdateCoMAxisGeometry();
        }

        /// <summary>
        /// Compiles and links the lit program, then builds the unlit one as well.
        /// </summary>
        private void CreateShaders()
        {
            // Transforms positions to world space for lighting; the normal goes through the
            // inverse transpose of the model matrix so it stays perpendicular to the surface under
            // scaling.
            string vertexShaderSource = @"
                #version 330 core
                layout (location = 0) in vec3 aPosition;
                layout (location = 1) in vec3 aNormal;
                
                uniform mat4 model;
                uniform mat4 view;
                uniform mat4 projection;
                
                out vec3 FragPos;
                out vec3 Normal;
                
                void main()
                {
                    FragPos = vec3(model * vec4(aPosition, 1.0));
                    Normal = mat3(transpose(inverse(model))) * aNormal;
                    gl_Position = projection * view * vec4(FragPos, 1.0);
                }
            ";

            // blend runs from 0 for a normal pointing away from the camera to 1 for one pointing
            // at it, so with ambient 0 and diffuse 0.7 a face seen head-on gets 0.7, plus up to
            // 0.35 from the key light, capped at 1.
            string fragmentShaderSource = @"
                #version 330 core
                out vec4 FragColor;

                in vec3 FragPos;
                in vec3 Normal;

                uniform vec3 viewPos;
                uniform vec3 objectColor;
                uniform float ambient;    // Ground brightness (faces away from camera)
                uniform float diffuse;    // Sky brightness (faces toward camera)

                void main()
                {
                    vec3 norm = normalize(Normal);
                    vec3 viewDir = normalize(viewPos - FragPos);

                    // Hemisphere base: blend between ground and sky
                    float blend = dot(norm, viewDir) * 0.5 + 0.5;
                    float hemi = mix(ambient, diffuse, blend);

                    // Fixed key light from upper-right for depth and contrast
                    vec3 keyDir = normalize(vec3(0.4, 0.7, 0.6));
                    float key = max(dot(norm, keyDir), 0.0) * 0.35;

                    float brightness = min(hemi + key, 1.0);
                    vec3 result = brightness * objectColor;
                    FragColor = vec4(result, 1.0);
                }
            ";

            int vertexShader = GL.CreateShader(ShaderType.VertexShader);
            GL.ShaderSource(vertexShader, vertexShaderSource);
            GL.CompileShader(vertexShader);
            CheckShaderCompilation(vertexShader, "VERTEX");

            int fragmentShader = GL.CreateShader(ShaderType.FragmentShader);
            GL.ShaderSource(fragmentShader, fragmentShaderSource);
            GL.CompileShader(fragmentShader);
            CheckShaderCompilation(fragmentShader, "FRAGMENT");

            shaderProgram = GL.CreateProgram();
            GL.AttachShader(shaderProgram, vertexShader);
            GL.AttachShader(shaderProgram, fragmentShader);
            GL.LinkProgram(shaderProgram);
            CheckProgramLinking(shaderProgram);

            // A linked program keeps the compiled code, so the shader objects can be released
            // straight away.
            GL.DeleteShader(vertexShader);
            GL.DeleteShader(fragmentShader);

            CreateUnlitShader();
        }

        /// <summary>
        /// Flat-colour program used for axis lines; it takes positions only, matching the
        /// three-float stride of the axis buffers.
        /// </summary>
        private void CreateUnlitShader()
        {
            string vertexShaderSource = @"
                #version 330 core
                layout (location = 0) in vec3 aPosition;

                uniform mat4 model;
                uniform mat4 view;
                uniform mat4 projection;

                void main()
                {
                    gl_Position = projection * view * model * vec4(aPosition, 1.0);
                }
            ";

            string fragmentShaderSource = @"
                #version 330 core
                out vec4 FragColor;

                uniform vec3 objectColor;

                void main()
                {
                    FragColor = vec4(objectColor, 1.0);
                }
            ";

            int vertexShader = GL.CreateShader(ShaderType.VertexShader);
            GL.ShaderSource(vertexShader, vertexShaderSource);
            GL.CompileShader(vertexShader);
            CheckShaderCompilation(vertexShader, "UNLIT_VERTEX");

            int fragmentShader = GL.CreateShader(ShaderType.FragmentShader);
            GL.ShaderSource(fragmentShader, fragmentShaderSource);
            GL.CompileShader(fragmentShader);
            CheckShaderCompilation(fragmentShader, "UNLIT_FRAGMENT");

            unlitShaderProgram = GL.CreateProgram();
            GL.AttachShader(unlitShaderProgram, vertexShader);
            GL.AttachShader(unlitShaderProgram, fragmentShader);
            GL.LinkProgram(unlitShaderProgram);
            CheckProgramLinking(unlitShaderProgram);

            GL.DeleteShader(vertexShader);
            GL.DeleteShader(fragmentShader);
        }

        /// <summary>
        /// Reads the compile status and, when it is 0, fetches the driver's info log for that
        /// shader.
        /// </summary>
        private void CheckShaderCompilation(int shader, string type)
        {
            GL.GetShader(shader, ShaderParameter.CompileStatus, out int success);
            if (success == 0)
            {
                string infoLog = GL.GetShaderInfoLog(shader);
            }
        }

        /// <summary>
        /// Reads the link status and, when it is 0, fetches the program's info log.
        /// </summary>
        private void CheckProgramLinking(int program)
        {
            GL.GetProgram(program, GetProgramParameterName.LinkStatus, out int success);
            if (success == 0)
            {
                string infoLog = GL.GetProgramInfoLog(program);
            }
        }

        /// <summary>
        /// Expands the vertex list into an interleaved buffer of position and normal, six floats
        /// per vertex, with one flat normal per triangle.
        /// </summary>
        private void SetupModelBuffers()
        {
            // With no mesh loaded no buffer is created, vao stays 0 and Paint skips the model.
            if (triangles.Count == 0) return;
            var vertices = new List<float>();
            // Steps one triangle (three vertex entries) at a time, relying on Count being a
            // multiple of three as LoadSTL produces.
            for (int i = 0; i < triangles.Count; i += 3)
            {
                var v1 = new Vector3(triangles[i][0], triangles[i][1], triangles[i][2]);
                var v2 = new Vector3(triangles[i + 1][0], triangles[i + 1][1], triangles[i + 1][2]);
                var v3 = new Vector3(triangles[i + 2][0], triangles[i + 2][1], triangles[i + 2][2]);
                // The normal comes from the winding order, v1 to v2 to v3; the normal stored in
                // the STL data is skipped on load.
                var normal = Vector3.Cross(v2 - v1, v3 - v1);
                // Degenerate triangles give a zero cross product, which cannot be normalised, so
                // their normal stays zero.
                if (normal.LengthSquared > 0)
                    normal.Normalize();
                vertices.AddRange(new float[] { v1.X, v1.Y, v1.Z, normal.X, normal.Y, normal.Z });
                vertices.AddRange(new float[] { v2.X, v2.Y, v2.Z, normal.X, normal.Y, normal.Z });
                vertices.AddRange(new float[] { v3.X, v3.Y, v3.Z, normal.X, normal.Y, normal.Z });
            }

            vao = GL.GenVertexArray();
            vbo = GL.GenBuffer();

            GL.BindVertexArray(vao);
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Count * sizeof(float), vertices.ToArray(), BufferUsageHint.StaticDraw);
            // Attribute 0 is the position at offset 0 and attribute 1 the normal at offset 12
            // bytes, both with a 24-byte stride, matching the shader's locations 0 and 1.
            GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 6 * sizeof(float), 0);
            GL.EnableVertexAttribArray(0);
            GL.VertexAttribPointer(1, 3, VertexAttribPointerType.Float, false, 6 * sizeof(float), 3 * sizeof(float));
            GL.EnableVertexAttribArray(1);
            GL.BindVertexArray(0);
        }

        /// <summary>
        /// Builds the world axis arrows: for each of X, Y and Z one shaft plus four arrowhead
        /// lines, 15 lines or 30 vertices, drawn as 10 vertices per axis in Paint.
        /// </summary>
        private void SetupAxisBuffers()
        {
            // Arrow tips are 150 units long and 50 wide; Paint scales all of it by 0.1 × scale, so
            // at scale 1 each axis is 100 units long.
            float axisLength = 1000f;
            float arrowLength = axisLength * 0.15f;
            float arrowWidth = axisLength * 0.05f;
            var vertices = new List<float>();

            vertices.AddRange(new float[] { 0, 0, 0, axisLength, 0, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, arrowWidth, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, -arrowWidth, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, 0, arrowWidth });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, 0, -arrowWidth });

            vertices.AddRange(new float[] { 0, 0, 0, 0, axisLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, arrowWidth, axisLength - arrowLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, -arrowWidth, axisLength - arrowLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, 0, axisLength - arrowLength, arrowWidth });
            vertices.AddRange(new float[] { 0, axisLength, 0, 0, axisLength - arrowLength, -arrowWidth });

            vertices.AddRange(new float[] { 0, 0, 0, 0, 0, axisLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, arrowWidth, 0, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, -arrowWidth, 0, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, 0, arrowWidth, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, 0, -arrowWidth, axisLength - arrowLength });

            axisVao = GL.GenVertexArray();
            axisVbo = GL.GenBuffer();

            GL.BindVertexArray(axisVao);
            GL.BindBuffer(BufferTarget.ArrayBuffer, axisVbo);
            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Count * sizeof(float), vertices.ToArray(), BufferUsageHint.StaticDraw);
            // Positions only, three floats per vertex, for the unlit shader.
            GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
            GL.EnableVertexAttribArray(0);
            GL.BindVertexArray(0);
        }

        /// <summary>
        /// Allocates the CoM arrow buffer with unit-length axes in the same 30-vertex layout;
        /// UpdateCoMAxisGeometry later overwrites the data with rotated axes.
        /// </summary>
        private void SetupCoMAxisBuffers()
        {
            // Length 1 so that Paint's scale factor alone sets the drawn size.
            float axisLength = 1;
            float arrowLength = axisLength * 0.15f;
            float arrowWidth = axisLength * 0.05f;
            List<float> vertices = new List<float>();

            vertices.AddRange(new float[] { 0, 0, 0, axisLength, 0, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, arrowWidth, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, -arrowWidth, 0 });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, 0, arrowWidth });
            vertices.AddRange(new float[] { axisLength, 0, 0, axisLength - arrowLength, 0, -arrowWidth });

            vertices.AddRange(new float[] { 0, 0, 0, 0, axisLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, arrowWidth, axisLength - arrowLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, -arrowWidth, axisLength - arrowLength, 0 });
            vertices.AddRange(new float[] { 0, axisLength, 0, 0, axisLength - arrowLength, arrowWidth });
            vertices.AddRange(new float[] { 0, axisLength, 0, 0, axisLength - arrowLength, -arrowWidth });

            vertices.AddRange(new float[] { 0, 0, 0, 0, 0, axisLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, arrowWidth, 0, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, -arrowWidth, 0, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, 0, arrowWidth, axisLength - arrowLength });
            vertices.AddRange(new float[] { 0, 0, axisLength, 0, -arrowWidth, axisLength - arrowLength });

            comAxisVao = GL.GenVertexArray();
            comAxisVbo = GL.GenBuffer();

            GL.BindVertexArray(comAxisVao);
            GL.BindBuffer(BufferTarget.ArrayBuffer, comAxisVbo);
            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Count * sizeof(float), vertices.ToArray(), BufferUsageHint.StaticDraw);
            GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 3 * sizeof(float), 0);
            GL.EnableVertexAttribArray(0);
            GL.BindVertexArray(0);
        }

        /// <summary>
        /// Rebuilds the CoM/IMU axis arrow geometry to reflect the current IMU world-space orientation.
        /// Called whenever the orientation changes so the arrows always show the actual IMU axis directions.
        /// </summary>
        private void UpdateCoMAxisGeometry()
        {
            // Does nothing before GL is ready; GLControl_Load calls it again once the buffers
            // exist.
            if (!_glInitialized || glControl == null) return;
            glControl.MakeCurrent();

            // Decompose the IMU world-space rotation into its three local axes.
            Vector3 localX = new(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31);
            Vector3 localY = new(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32);
            Vector3 localZ = new(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33);

            // Same unit proportions as SetupCoMAxisBuffers, so the vertex count of 30 and the draw
            // ranges in Paint stay valid.
            float axisLength = 1f;
            float arrowLength = axisLength * 0.15f;
            float arrowWidth = axisLength * 0.05f;
            var vertices = new System.Collections.Generic.List<float>();

            // Each axis is drawn as a line plus four arrowhead lines radiating back from the tip.
            void AddLine(Vector3 start, Vector3 end)
            {
                vertices.AddRange(new float[] { start.X, start.Y, start.Z, end.X, end.Y, end.Z });
            }
            void GenerateAxis(Vector3 dir, Vector3 perp1, Vector3 perp2)
            {
                Vector3 tip = dir * axisLength;              // arrowhead apex
                Vector3 baseArrow = dir * (axisLength - arrowLength); // arrowhead base end

                AddLine(Vector3.Zero, tip);                         // shaft
                AddLine(tip, baseArrow + perp1 * arrowWidth);   // arrowhead side A1
                AddLine(tip, baseArrow - perp1 * arrowWidth);   // arrowhead side A2
                AddLine(tip, baseArrow + perp2 * arrowWidth);   // arrowhead side B1
                AddLine(tip, baseArrow - perp2 * arrowWidth);   // arrowhead side B2
            }

            // Order X, Y, Z gives vertices 0–9, 10–19 and 20–29, which Paint colours red, blue and
            // green.
            GenerateAxis(localX, localY, localZ);
            GenerateAxis(localY, localX, localZ);
            GenerateAxis(localZ, localX, localY);

            // Rewrites the data of the same buffer object, so comAxisVao, whose attribute already
            // points at comAxisVbo, needs no change.
            GL.BindBuffer(BufferTarget.ArrayBuffer, comAxisVbo);
            GL.BufferData(BufferTarget.ArrayBuffer, vertices.Count * sizeof(float), vertices.ToArray(), BufferUsageHint.DynamicDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
        }

        /// <summary>
        /// Keeps the GL viewport the same size as the control.
        /// </summary>
        private void GLControl_Resize(object? sender, EventArgs e)
        {
            // A zero-size control, for example when minimised, leaves the previous viewport in
            // place.
            if (glControl!.Width == 0 || glControl.Height == 0)
                return;
            glControl.MakeCurrent();
            GL.Viewport(0, 0, glControl.Width, glControl.Height);
        }

        /// <summary>
        /// Axis-aligned bounding box over all vertices; with an empty mesh the result stays at
        /// float.MaxValue and float.MinValue, so callers check for an empty mesh first.
        /// </summary>
        private (Vector3 min, Vector3 max) ComputeModelBounds()
        {
            Vector3 minVec = new Vector3(float.MaxValue);
            Vector3 maxVec = new Vector3(float.MinValue);

            foreach (var v in triangles)
            {
                Vector3 vertex = new Vector3(v[0], v[1], v[2]);
                minVec = Vector3.ComponentMin(minVec, vertex);
                maxVec = Vector3.ComponentMax(maxVec, vertex);
            }

            return (minVec, maxVec);
        }

        /// <summary>
        /// Moves the CoM to the centre of the bounding box and returns it, or returns null and
        /// changes nothing when no mesh is loaded.
        /// </summary>
        public ThreeAxis? CenterOnModel()
        {
            if (triangles.Count == 0) return null;

            var (minVec, maxVec) = ComputeModelBounds();
            // Box centre: bounds (0,0,0) to (10,20,4) give (5,10,2); the model matrix translates
            // by minus this point, so it lands on the origin.
            Vector3 midPoint = (minVec + maxVec) / 2.0f;

            _posCoM = new ThreeAxis(midPoint.X, midPoint.Y, midPoint.Z);
            Redraw();
            return _posCoM;
        }

        /// <summary>
        /// Centres the CoM on the model and works out the scale at which the whole model fills 80%
        /// of the view height at the base distance, with zoom 0 and the scene centred. The base
        /// orientation is returned unchanged. An empty model returns the current values.
        /// </summary>
        public (float scale, float zoom, ThreeAxis center, ThreeAxis baseRot) FitToView()
        {
            // A null result means an empty mesh; the current scale, zoom, window position and
            // orientation come back unchanged.
            if (CenterOnModel() == null) return (scale, zoom, _posWindow, _orientationWindow);

            var (minVec, maxVec) = ComputeModelBounds();
            // Half the bounding box diagonal, so the radius covers every vertex about the box
            // centre.
            float radius = (maxVec - minVec).Length / 2f;
            // 0.4142 is tan(22.5°), half of the 45° field of view.
            float halfHeight = GetBaseViewDistance() * 0.4142f;
            // At base distance 50 the half height is 20.71; a diagonal of 100 gives radius 50 and
            // scale 0.8 × 20.71 / 50 ≈ 0.33. The values are only returned, so the caller must
            // apply them; a zero-size model keeps the current scale.
            float fitScale = radius > 0 ? 0.8f * halfHeight / radius : scale;
            return (fitScale, 0f, new ThreeAxis(0f, 0f, 0f), _orientationWindow);
        }

        /// <summary>
        /// Invalidate only queues a Paint, so many calls in a row cost one repaint; inside a batch
        /// the request waits for EndUpdate.
        /// </summary>
        public void Redraw()
        {
            if (_batchUpdating)
            {
                _needsRedraw = true;
                return;
            }
            glControl?.Invalidate();
        }

        /// <summary>
        /// Redraws the whole scene from the current state each time: clear, build projection and
        /// view, then world axes, CoM arrows and mesh in that order.
        /// </summary>
        private void GLControl_Paint(object? sender, PaintEventArgs e)
        {
            // Skips painting before Load has built the GL objects or after Unsubscribe.
            if (glControl == null || !subscribed || !_glInitialized) return;
            glControl.MakeCurrent();
            try
            {
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                GL.UseProgram(shaderProgram);

                var (minVec, maxVec) = ComputeModelBounds();

                float baseDistance = GetBaseViewDistance();
                float zoomOffset = zoom;
                // Zoom is subtracted from the fixed base distance. With the default zoom of -50
                // the camera sits 50 - (-50) = 100 units from the origin, and SetZoom keeps zoom
                // within -500 to 500. The same 0.1 floor as the orthographic ratio keeps the
                // camera in front of the model once zoom reaches 45 or more.
                float distance = Math.Max(baseDistance * 0.1f, baseDistance - zoomOffset);

                // The scaled diagonal plus the CoM offset and a fixed 100-unit margin estimate how
                // far geometry can reach, which sets the far plane.
                float modelSize = (maxVec - minVec).Length * scale;
                // Length of the CoM position vector: a CoM at (3,4,0) adds 5.
                float dynamicOffset = (float)Math.Sqrt(posCoM.yaw * posCoM.yaw + posCoM.pitch * posCoM.pitch + posCoM.roll * posCoM.roll);
                float fixedBuffer = 100f;
                float maxModelRadius = modelSize + dynamicOffset + fixedBuffer;

                // Near plane is 1% of the camera distance, at least 0.1: at distance 100 it is 1.
                float nearPlane = Math.Max(0.1f, distance * 0.01f);
                // Far plane never drops below 2000 and grows with large or far-off models.
                float farPlane = Math.Max(distance + maxModelRadius * 2, 2000f);

                Matrix4 projection;
                if (useOrthographic)
                {
                    // Orthographic size also follows zoom: the ratio 1 - zoom/100 gives a half
                    // height of 25 × 1.5 = 37.5 at zoom -50 and 12.5 at zoom 50, with a floor of
                    // 0.1 (2.5) from zoom 90 upward.
                    float baseHalfHeight = 25f;
                    float zoomRatio = 1f - zoom / 100f;
                    float orthoHalfHeight = baseHalfHeight * Math.Max(0.1f, zoomRatio);

                    // Width divided by height; the width is derived from the height so the picture
                    // keeps its proportions.
                    float aspectRatio = (float)glControl.Width / glControl.Height;
                    float orthoHalfWidth = orthoHalfHeight * Math.Max(aspectRatio, 0.1f);
                    projection = Matrix4.CreateOrthographicOffCenter(
                        -orthoHalfWidth, orthoHalfWidth,
                        -orthoHalfHeight, orthoHalfHeight,
                        nearPlane, farPlane);
                }
                else
                {
                    projection = Matrix4.CreatePerspectiveFieldOfView(
                        MathHelper.DegreesToRadians(45f),
                        Math.Max((float)glControl.Width / (float)glControl.Height, 0.1f),
                        nearPlane, farPlane);
                }

                // The scene is shifted sideways by the window position and then pushed back by the
                // camera distance along -Z.
                var view = Matrix4.Identity;
                view *= Matrix4.CreateTranslation(posWindow.yaw, posWindow.pitch, posWindow.roll);
                view *= Matrix4.CreateTranslation(0f, 0f, -distance);

                GL.UniformMatrix4(GL.GetUniformLocation(shaderProgram, "projection"), false, ref projection);
                GL.UniformMatrix4(GL.GetUniformLocation(shaderProgram, "view"), false, ref view);
                // The camera in world space is the inverse of the view translation, used by the
                // shader to find which faces point toward it.
                var cameraPosition = new Vector3(-posWindow.yaw, -posWindow.pitch, distance);
                GL.Uniform3(GL.GetUniformLocation(shaderProgram, "viewPos"), cameraPosition.X, cameraPosition.Y, cameraPosition.Z);
                GL.Uniform1(GL.GetUniformLocation(shaderProgram, "ambient"), ambient);
                GL.Uniform1(GL.GetUniformLocation(shaderProgram, "diffuse"), diffuse);
                int colorLoc = GL.GetUniformLocation(shaderProgram, "objectColor");

                // World axes are drawn at 0.1 × scale, so they grow and shrink with the model but
                // do not follow any rotation.
                if (showAxis && axisVao != 0)
                {
                    GL.UseProgram(unlitShaderProgram);

                    Matrix4 axisModel = Matrix4.CreateScale(0.1f * scale);
                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "projection"), false, ref projection);
                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "view"), false, ref view);
                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "model"), false, ref axisModel);
                    int axisColorLoc = GL.GetUniformLocation(unlitShaderProgram, "objectColor");

                    // Line width above 1 is not guaranteed on every driver; it is reset afterwards
                    // so later lines use the default.
                    GL.LineWidth(2.0f);
                    GL.BindVertexArray(axisVao);
                    GL.Uniform3(axisColorLoc, 1.0f, 0.0f, 0.0f);
                    // Each call draws 10 vertices, one axis's five lines, in red, blue and green
                    // for X, Y and Z.
                    GL.DrawArrays(PrimitiveType.Lines, 0, 10);
                    GL.Uniform3(axisColorLoc, 0.0f, 0.0f, 1.0f);
                    GL.DrawArrays(PrimitiveType.Lines, 10, 10);
                    GL.Uniform3(axisColorLoc, 0.0f, 1.0f, 0.0f);
                    GL.DrawArrays(PrimitiveType.Lines, 20, 10);
                    GL.LineWidth(1.0f);

                    GL.UseProgram(shaderProgram);
                }

                if (adjustOpen && comAxisVao != 0)
                {
                    // Draw the CoM axes at a size tied to the base view distance and a 45° field of view.
                    GL.UseProgram(unlitShaderProgram);

                    // The view's full height at distance 50 with a 45° field of view is 2 × 50 ×
                    // 0.4142 ≈ 41.4; arrows of unit length scaled by 45% of that are about 18.6
                    // units long whatever the zoom or model scale.
                    float visualHalfExtent = 2f * baseDistance * 0.4142f;
                    float finalAxisScale = 0.45f * visualHalfExtent;

                    // Apply the same rotations as the model so the arrows follow it.
                    Matrix4 comAxisModel = baseRotationMatrix * dynamicRotationMatrix * Matrix4.CreateScale(finalAxisScale);

                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "projection"), false, ref projection);
                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "view"), false, ref view);
                    GL.UniformMatrix4(GL.GetUniformLocation(unlitShaderProgram, "model"), false, ref comAxisModel);
                    int comAxisColorLoc = GL.GetUniformLocation(unlitShaderProgram, "objectColor");

                    GL.LineWidth(3.0f);
                    GL.BindVertexArray(comAxisVao);
                    GL.Uniform3(comAxisColorLoc, 1.0f, 0.0f, 0.0f);
                    GL.DrawArrays(PrimitiveType.Lines, 0, 10);
                    GL.Uniform3(comAxisColorLoc, 0.0f, 0.0f, 1.0f);
                    GL.DrawArrays(PrimitiveType.Lines, 10, 10);
                    GL.Uniform3(comAxisColorLoc, 0.0f, 1.0f, 0.0f);
                    GL.DrawArrays(PrimitiveType.Lines, 20, 10);
                    GL.LineWidth(1.0f);

                    GL.UseProgram(shaderProgram);
                }

                // The mesh is drawn last with the lit program, and only once LoadSTL and
                // SetupModelBuffers have produced a buffer.
                if (vao != 0 && triangles.Count > 0)
                {
                    GL.UseProgram(shaderProgram);
                    int ambLoc = GL.GetUniformLocation(shaderProgram, "ambient");
                    int diffLoc = GL.GetUniformLocation(shaderProgram, "diffuse");
                    GL.Uniform1(ambLoc, ambient);
                    GL.Uniform1(diffLoc, diffuse);

                    // Model transform applies in this order to each vertex:
                    // 1. CreateTranslation: Move wrapper geometry so CoM is at origin.
                    // 2. CreateScale: Uniformly stretches or shrinks the model.
                    // 3. baseRotationMatrix: Aligns geometry with window axes, then applies window orientation.
                    // 4. dynamicRotationMatrix: Live IMU rotation, applied on top of base orientation.
                    Matrix4 modelMatrix = Matrix4.CreateTranslation(-posCoM.yaw, -posCoM.pitch, -posCoM.roll) * Matrix4.CreateScale(scale) * baseRotationMatrix * dynamicRotationMatrix;
                    GL.UniformMatrix4(GL.GetUniformLocation(shaderProgram, "model"), false, ref modelMatrix);
                    GL.Uniform3(colorLoc, 0.7f, 0.7f, 0.7f);
                    GL.BindVertexArray(vao);
                    // The count is the number of vertex entries, three per triangle, matching the
                    // buffer built by SetupModelBuffers.
                    GL.DrawArrays(PrimitiveType.Triangles, 0, triangles.Count);
                }

                // Shows the finished frame; the control is double-buffered, so nothing appears
                // until the swap.
                glControl.SwapBuffers();
            }
            catch (Exception ex)
            {
                // A failure is reported on every Paint in which it happens.
                _publicFunctions?.CustomMessageBox(true, "ERROR", $"Error during rendering: {ex.Message}", false, new Button[] { new Button { Text = "OK" } });
            }
        }

        /// <summary>
        /// Replaces the mesh with the STL data stored in the resources under "stl_" plus the model
        /// name, then reuploads it when GL is ready and reapplies the base orientation.
        /// </summary>
        public void LoadSTL()
        {
            try
            {
                // An empty model name or a missing resource throws before triangles is cleared, so
                // the previously loaded mesh stays.
                if (string.IsNullOrWhiteSpace(model)) throw new InvalidOperationException("Model name is not set.");
                var rm = Resources.ResourceManager;
                string resourceKey = "stl_" + model;
                byte[] stlBytes = rm.GetObject(resourceKey) as byte[];
                if (stlBytes == null)
                    throw new FileNotFoundException($"Resource for model '{resourceKey}' not found in resources.");
                triangles.Clear();
                using (var ms = new MemoryStream(stlBytes))
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // Binary STL layout: an 80-byte header, a 32-bit triangle count, then 50 bytes
                    // per triangle (12 for the normal, 36 for three vertices, 2 for the attribute
                    // count).
                    br.BaseStream.Seek(80, SeekOrigin.Begin);
                    // If the data ends before this many triangles are read, the reader throws and
                    // triangles keeps the ones read so far.
                    int triangleCount = br.ReadInt32();
                    for (int i = 0; i < triangleCount; i++)
                    {
                        br.ReadBytes(12); // Skip normal vector
                        triangles.Add(new float[] { br.ReadSingle(), br.ReadSingle(), br.ReadSingle() });
                        triangles.Add(new float[] { br.ReadSingle(), br.ReadSingle(), br.ReadSingle() });
                        triangles.Add(new float[] { br.ReadSingle(), br.ReadSingle(), br.ReadSingle() });
                        br.ReadBytes(2); // Skip attribute byte count
                    }
                }
                // Needs a current context; before GL exists, the Load handler builds the buffers
                // instead.
                if (subscribed && _glInitialized && glControl != null)
                {
                    glControl.MakeCurrent();
                    SetupModelBuffers();
                }
                // Rebuilds baseRotationMatrix around the current CoM axes and also requests a
                // repaint.
                SetBaseOrientation(orientationWindow);
                Redraw();
            }
            catch (Exception ex)
            {
                _publicFunctions?.CustomMessageBox(true, "ERROR", $"Error loading STL file for model '{model}': {ex.Message}", false, new Button[] { new Button { Text = "OK" } });
            }
        }

        /// <summary>
        /// Replaces the live rotation from absolute angles. With percents set, each value is a
        /// fraction of a full range: yaw and roll × 180°, pitch × 95°, so 0.5 gives 90° and 47.5°.
        /// </summary>
        public void SetRotation(ThreeAxis rotation, bool percents, bool global, Input.RotationOrder order = Input.RotationOrder.ZYX)
        {
            float yawDeg = rotation.yaw * (percents ? 180 : 1);
            float pitchDeg = rotation.pitch * (percents ? 95 : 1);
            float rollDeg = rotation.roll * (percents ? 180 : 1);
            // Global mode always multiplies roll × pitch × yaw, which matches the XYZ case of
            // CreateSequentialRotationCoM; local mode follows the order argument, ZYX by default.
            if (global)
            {
                // GLOBAL MODE: Roll, pitch and yaw around the CoM's local axes, always in this order
                Vector3 yawAxis = new Vector3(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31); // LocalX
                Vector3 pitchAxis = new Vector3(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32); // LocalY
                Vector3 rollAxis = new Vector3(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33);  // LocalZ

                Matrix4 rollMatrix = Matrix4.CreateFromAxisAngle(rollAxis, MathHelper.DegreesToRadians(-rollDeg)); // Inverted
                Matrix4 pitchMatrix = Matrix4.CreateFromAxisAngle(pitchAxis, MathHelper.DegreesToRadians(pitchDeg));
                Matrix4 yawMatrix = Matrix4.CreateFromAxisAngle(yawAxis, MathHelper.DegreesToRadians(yawDeg));

                dynamicRotationMatrix = rollMatrix * pitchMatrix * yawMatrix;
            }
            else
            {
                // LOCAL MODE: Rotations combined in the specified order.
                dynamicRotationMatrix = CreateSequentialRotationCoM(yawDeg, pitchDeg, rollDeg, order);
            }
            // The new rotation shows on the next Paint.
            Redraw();
        }

        // Combines the rotations around the CoM's local axes in the given order
        private Matrix4 CreateSequentialRotationCoM(float yawDeg, float pitchDeg, float rollDeg, Input.RotationOrder order)
        {
            // The same three CoM columns used elsewhere serve as rotation axes, so the rotation
            // follows the CoM frame set by SetCoMOrientation or ApplyCoMRotationStep.
            Vector3 yawAxis = new Vector3(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31); // LocalX
            Vector3 pitchAxis = new Vector3(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32); // LocalY
            Vector3 rollAxis = new Vector3(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33);  // LocalZ

            // Roll uses the negated angle here just as in SetRotation's global path and
            // SetBaseOrientation.
            Matrix4 rollMatrix = Matrix4.CreateFromAxisAngle(rollAxis, MathHelper.DegreesToRadians(-rollDeg));
            Matrix4 pitchMatrix = Matrix4.CreateFromAxisAngle(pitchAxis, MathHelper.DegreesToRadians(pitchDeg));
            Matrix4 yawMatrix = Matrix4.CreateFromAxisAngle(yawAxis, MathHelper.DegreesToRadians(yawDeg));

            // In the switch, X stands for the roll matrix, Y for pitch and Z for yaw; with
            // OpenTK's row-vector matrices the leftmost factor acts first. An enum value not
            // listed gives no rotation.
            return order switch
            {
                // X Axis first
                Input.RotationOrder.XYX => rollMatrix * pitchMatrix * rollMatrix,
                Input.RotationOrder.XYZ => rollMatrix * pitchMatrix * yawMatrix,
                Input.RotationOrder.XZX => rollMatrix * yawMatrix * rollMatrix,
                Input.RotationOrder.XZY => rollMatrix * yawMatrix * pitchMatrix,

                // Y Axis first
                Input.RotationOrder.YXY => pitchMatrix * rollMatrix * pitchMatrix,
                Input.RotationOrder.YXZ => pitchMatrix * rollMatrix * yawMatrix,
                Input.RotationOrder.YZX => pitchMatrix * yawMatrix * rollMatrix,
                Input.RotationOrder.YZY => pitchMatrix * yawMatrix * pitchMatrix,

                // Z Axis first
                Input.RotationOrder.ZXY => yawMatrix * rollMatrix * pitchMatrix,
                Input.RotationOrder.ZXZ => yawMatrix * rollMatrix * yawMatrix,
                Input.RotationOrder.ZYX => yawMatrix * pitchMatrix * rollMatrix,
                Input.RotationOrder.ZYZ => yawMatrix * pitchMatrix * yawMatrix,

                _ => Matrix4.Identity
            };
        }

        /// <summary>
        /// Keeps the X and Z angles of the decomposed live rotation and rebuilds it with the Y
        /// rotation set to zero.
        /// </summary>
        public void ResetYaw()
        {
            // The angles come from Asin and Atan2 and are therefore in radians, which is what
            // EulerToMatrix's CreateRotation calls take.
            var _dynamicEuler = MatrixToEuler(dynamicRotationMatrix);
            float _dynamicPitchDeg = _dynamicEuler.yaw;
            float _dynamicRollDeg = _dynamicEuler.roll;
            dynamicRotationMatrix = EulerToMatrix(_dynamicPitchDeg, 0, _dynamicRollDeg);
            Redraw();
        }

        /// <summary>
        /// Keeps the Y and Z angles and rebuilds the live rotation with the X rotation set to zero.
        /// </summary>
        public void ResetPitch()
        {
            var _dynamicEuler = MatrixToEuler(dynamicRotationMatrix);
            float _dynamicYawDeg = _dynamicEuler.pitch;
            float _dynamicRollDeg = _dynamicEuler.roll;
            dynamicRotationMatrix = EulerToMatrix(0, _dynamicYawDeg, _dynamicRollDeg);
            Redraw();
        }

        /// <summary>
        /// Keeps the X and Y angles and rebuilds the live rotation with the Z rotation set to zero.
        /// </summary>
        public void ResetRoll()
        {
            var _dynamicEuler = MatrixToEuler(dynamicRotationMatrix);
            float _dynamicYawDeg = _dynamicEuler.yaw;
            float _dynamicPitchDeg = _dynamicEuler.pitch;
            dynamicRotationMatrix = EulerToMatrix(_dynamicYawDeg, _dynamicPitchDeg, 0);
            Redraw();
        }

        /// <summary>
        /// Splits a rotation into three angles in radians from fixed matrix elements.
        /// </summary>
        private (float yaw, float pitch, float roll) MatrixToEuler(Matrix4 m)
        {
            float pitch = (float)Math.Asin(-m.M32);
            float yaw = (float)Math.Atan2(m.M31, m.M33);
            float roll = (float)Math.Atan2(m.M12, m.M22);
            // The tuple is positional: the element named yaw receives the Asin result, the one
            // named pitch receives Atan2(M31, M33), and roll receives Atan2(M12, M22).
            return (pitch, yaw, roll);
        }

        /// <summary>
        /// Angles in radians; X rotation, then Y, then Z.
        /// </summary>
        private Matrix4 EulerToMatrix(float pitch, float yaw, float roll)
        {
            return Matrix4.CreateRotationX(pitch) * Matrix4.CreateRotationY(yaw) * Matrix4.CreateRotationZ(roll);
        }

        /// <summary>
        /// Moves the whole scene sideways in the view; the view matrix and camera position read it
        /// each Paint.
        /// </summary>
        public void SetWindowPosition(ThreeAxis position)
        {
            _posWindow = position;
            Redraw();
        }

        /// <summary>
        /// Builds the window orientation from degrees around the CoM's local axes, in the same roll
        /// × pitch × yaw order and with the same negated roll as SetRotation's global mode.
        /// </summary>
        public void SetBaseOrientation(ThreeAxis orientation)
        {
            // The angles are kept so this can be called again, with the same values, whenever the
            // CoM axes change.
            _orientationWindow = orientation;
            // Roll around the transformed Z axis (LocalZ), Pitch around transformed Y (LocalY), Yaw around transformed X (LocalX)
            Vector3 localX = new Vector3(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31);
            Vector3 localY = new Vector3(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32);
            Vector3 localZ = new Vector3(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33);

            Matrix4 rollMatrix = Matrix4.CreateFromAxisAngle(localZ, MathHelper.DegreesToRadians(-orientation.roll));
            Matrix4 pitchMatrix = Matrix4.CreateFromAxisAngle(localY, MathHelper.DegreesToRadians(orientation.pitch));
            Matrix4 yawMatrix = Matrix4.CreateFromAxisAngle(localX, MathHelper.DegreesToRadians(orientation.yaw));

            baseRotationMatrix = rollMatrix * pitchMatrix * yawMatrix;
            Redraw();
        }

        /// <summary>
        /// The model matrix translates by minus this point, so it becomes the pivot for scaling and
        /// all rotations.
        /// </summary>
        public void SetCoMPosition(ThreeAxis position)
        {
            _posCoM = position;
            Redraw();
        }

        /// <summary>
        /// Sets the CoM frame from absolute angles in degrees: roll about X, then pitch about Y,
        /// then yaw about Z.
        /// </summary>
        public void SetCoMOrientation(ThreeAxis orientation)
        {
            _orientationCoM = orientation;
            comRotationMatrix = Matrix4.CreateRotationX(MathHelper.DegreesToRadians(orientation.roll)) *
                                Matrix4.CreateRotationY(MathHelper.DegreesToRadians(orientation.pitch)) *
                                Matrix4.CreateRotationZ(MathHelper.DegreesToRadians(orientation.yaw));
            // The arrows and the base rotation both read comRotationMatrix, so both are rebuilt
            // after it changes.
            UpdateCoMAxisGeometry();
            // Also requests the repaint for all of this change.
            SetBaseOrientation(_orientationWindow);
        }

        /// <summary>
        /// Turns the CoM frame by one step about one of its own current axes, so steps add up; for
        /// example, two 45° steps about X equal one 90° step.
        /// </summary>
        public void ApplyCoMRotationStep(char axis, float angleDeg)
        {
            // Any character other than 'X', 'Y' or 'Z' turns about world Z.
            Vector3 localAxis = axis switch
            {
                'X' => new Vector3(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31),
                'Y' => new Vector3(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32),
                'Z' => new Vector3(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33),
                _ => Vector3.UnitZ
            };
            Matrix4 stepMatrix = Matrix4.CreateFromAxisAngle(localAxis, MathHelper.DegreesToRadians(angleDeg));
            // The step is multiplied on the left of the existing frame, so repeated calls
            // accumulate instead of replacing it.
            comRotationMatrix = stepMatrix * comRotationMatrix;
            UpdateCoMAxisGeometry();
            SetBaseOrientation(_orientationWindow);
        }

        /// <summary>
        /// Returns the CoM frame and its stored angles to zero, then rebuilds the arrows and the
        /// base rotation on world axes.
        /// </summary>
        public void ResetCoMOrientation()
        {
            comRotationMatrix = Matrix4.Identity;
            _orientationCoM = new ThreeAxis(0f, 0f, 0f);
            UpdateCoMAxisGeometry();
            SetBaseOrientation(_orientationWindow);
        }

        /// <summary>
        /// The 0.01 floor keeps zero and negative values out, which would collapse or mirror the
        /// model.
        /// </summary>
        public void SetScale(float newScale)
        {
            scale = Math.Max(0.01f, newScale);
            Redraw();
        }

        public void SetZoom(float zoomOffset)
        {
            // Clamped to -500 to 500; in perspective, Paint's floor still keeps the camera at
            // least 5 units away.
            zoom = Math.Max(-500f, Math.Min(500f, zoomOffset));
            Redraw();
        }

        /// <summary>
        /// Fixed distance of 50 shared by Paint's camera, FitToView and the CoM arrow size.
        /// </summary>
        public float GetBaseViewDistance()
        {
            return 50f;
        }

        /// <summary>
        /// Sets the ground and sky brightness values used by the hemisphere lighting in the
        /// fragment shader.
        /// </summary>
        public void SetLightSettings(float groundBrightness, float skyBrightness)
        {
            ambient = groundBrightness;
            diffuse = skyBrightness;
            Redraw();
        }

        /// <summary>
        /// Opens one non-modal ModelAdjust form for this viewer; while it is open the CoM arrows
        /// are drawn.
        /// </summary>
        public void Adjust(List<ModelViewer> modelViewersList, List<string> availableSTLsList, PublicFunctions publicFunctions)
        {
            // Stops a second form opening while one is shown.
            if (adjustOpen) return;
            adjustOpen = true;

            var adjustForm = new ModelAdjust(this, modelViewersList, availableSTLsList, publicFunctions);
            // Clearing the flag on close hides the CoM arrows again and allows the form to be
            // reopened.
            adjustForm.FormClosed += (s, e) => { adjustOpen = false; };
            adjustForm.Show();
            return;
        }

        /// <summary>
        /// Applies angular velocity over deltaTime to the dynamic rotation, rotating the
        /// model around the CoM's local axes.
        /// </summary>
        public void ApplyVelocityRotation(ThreeAxis velocities, float deltaTime)
        {
            // Angle of this step in degrees: a velocity of 90 with deltaTime 0.02 turns 1.8°.
            float yawDeg = velocities.yaw * deltaTime;
            float pitchDeg = velocities.pitch * deltaTime;
            float rollDeg = velocities.roll * deltaTime;

            Vector3 yawAxis = new Vector3(comRotationMatrix.M11, comRotationMatrix.M21, comRotationMatrix.M31);
            Vector3 pitchAxis = new Vector3(comRotationMatrix.M12, comRotationMatrix.M22, comRotationMatrix.M32);
            Vector3 rollAxis = new Vector3(comRotationMatrix.M13, comRotationMatrix.M23, comRotationMatrix.M33);

            Matrix4 rollMatrix = Matrix4.CreateFromAxisAngle(rollAxis, MathHelper.DegreesToRadians(-rollDeg));
            Matrix4 pitchMatrix = Matrix4.CreateFromAxisAngle(pitchAxis, MathHelper.DegreesToRadians(pitchDeg));
            Matrix4 yawMatrix = Matrix4.CreateFromAxisAngle(yawAxis, MathHelper.DegreesToRadians(yawDeg));

            // The new step is multiplied onto the left of the existing live rotation, so
            // successive calls accumulate around the CoM's local axes.
            dynamicRotationMatrix = rollMatrix * pitchMatrix * yawMatrix * dynamicRotationMatrix;
            Redraw();
        }

        /// <summary>
        /// Counts consecutive frames below a small threshold on each axis and resets the
        /// corresponding rotation component once the zero-frame count reaches the threshold,
        /// so the model has a clean resting position.
        /// </summary>
        public void UpdateZeroTracking(ThreeAxis velocities)
        {
            // Velocities under 0.05 in magnitude count as still; the reset runs on the tenth quiet
            // update and the counter starts over, so it repeats every ten quiet updates, and any
            // faster update clears the count.
            if (Math.Abs(velocities.yaw) < 0.05f) { yawZeroFrames++; if (yawZeroFrames >= ZERO_FRAME_THRESHOLD) { ResetYaw(); yawZeroFrames = 0; } }
            else { yawZeroFrames = 0; }

            if (Math.Abs(velocities.pitch) < 0.05f) { pitchZeroFrames++; if (pitchZeroFrames >= ZERO_FRAME_THRESHOLD) { ResetPitch(); pitchZeroFrames = 0; } }
            else { pitchZeroFrames = 0; }

            if (Math.Abs(velocities.roll) < 0.05f) { rollZeroFrames++; if (rollZeroFrames >= ZERO_FRAME_THRESHOLD) { ResetRoll(); rollZeroFrames = 0; } }
            else { rollZeroFrames = 0; }
        }

        /// <summary>
        /// Detaches and frees everything InitializeGLControl and the Load handler created;
        /// afterwards InitializeGLControl may be called again.
        /// </summary>
        public void Unsubscribe(Panel parentPanel)
        {
            try
            {
                // Nothing to release if the control was never created or has already been removed.
                if (glControl == null || parentPanel == null) return;
                // A new delegate for the same instance method compares equal to the one added, so
                // this removes the original handler.
                glControl.Load -= new EventHandler(GLControl_Load);
                glControl.Paint -= new PaintEventHandler(GLControl_Paint);
                glControl.Resize -= new EventHandler(GLControl_Resize);
                // The GL objects are deleted before the control is disposed, with its context
                // made current.
                glControl.MakeCurrent();
                // Handles still 0 were never created and are skipped.
                if (vao != 0) GL.DeleteVertexArray(vao);
                if (vbo != 0) GL.DeleteBuffer(vbo);
                if (axisVao != 0) GL.DeleteVertexArray(axisVao);
                if (axisVbo != 0) GL.DeleteBuffer(axisVbo);
                if (comAxisVao != 0) GL.DeleteVertexArray(comAxisVao);
                if (comAxisVbo != 0) GL.DeleteBuffer(comAxisVbo);
                if (shaderProgram != 0) GL.DeleteProgram(shaderProgram);
                if (unlitShaderProgram != 0) GL.DeleteProgram(unlitShaderProgram);
                // The control is removed from the panel before disposal, and the panel is
                // invalidated afterwards so the area repaints without it.
                parentPanel.Controls.Remove(glControl);
                glControl.Dispose();
                glControl = null;
                subscribed = false;
                // Cleared so that a later InitializeGLControl rebuilds the control, shaders and
                // buffers from scratch.
                _glInitialized = false;
                parentPanel.Invalidate();
            }
            catch (Exception ex)
            {
                _publicFunctions?.CustomMessageBox(true, "ERROR", $"Error unsubscribing from ModelViewer: {ex.Message}", false, new Button[] { new Button { Text = "OK" } });
            }
        }
    }
}
