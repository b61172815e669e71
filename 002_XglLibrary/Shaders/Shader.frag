#version 330 core
// Fragment shader of XglSceneModern: vertex colour or the block's external colour, lit by one
// light when lighting is on.
in vec4 v_color;
in vec3 v_normal;
in vec3 v_position;

uniform int u_use_ext_color;
uniform vec4 u_ext_color;
uniform int u_enable_light;
uniform int u_enable_light1;
uniform float u_ambient;
uniform float u_specular;
uniform vec3 u_view_dir;
uniform vec3 u_light_color;
uniform vec3 u_light_position;
uniform vec3 u_light_dir;

out vec4 frag_color;

void main()
{
    vec4 color = (u_use_ext_color == 1) ? u_ext_color : v_color;
    if (u_enable_light == 1 && u_enable_light1 == 1 && length(v_normal) > 0.0)
    {
        vec3 n = normalize(v_normal);
        vec3 l = normalize(-u_light_dir);
        float diffuse = max(dot(n, l), 0.0);
        vec3 r = reflect(-l, n);
        float spec = u_specular * pow(max(dot(normalize(-u_view_dir), r), 0.0), 32.0);
        color.rgb *= u_light_color * (u_ambient + diffuse) + spec;
    }
    frag_color = color;
}
