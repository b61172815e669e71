#version 330 core
// Vertex shader of XglSceneModern: attribute slots 0, 1 and 2 are bound to in_position, in_color
// and in_normal; the matrices are set per viewport.
in vec3 in_position;
in vec4 in_color;
in vec3 in_normal;

uniform mat4 u_projection;
uniform mat4 u_view;
uniform mat4 u_model;

out vec4 v_color;
out vec3 v_normal;
out vec3 v_position;

void main()
{
    vec4 world = u_model * vec4(in_position, 1.0);
    v_position = world.xyz;
    v_normal = mat3(u_model) * in_normal;
    v_color = in_color;
    gl_Position = u_projection * u_view * world;
}
