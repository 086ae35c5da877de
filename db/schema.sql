-- The Mp module's tables, as its EntityTypeConfigurations map them.
CREATE TABLE IF NOT EXISTS mp_app (
    id bigserial PRIMARY KEY,
    app_id text,
    label text,
    type integer NOT NULL DEFAULT 0,
    status integer NOT NULL DEFAULT 0,
    created_at timestamp with time zone NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS mp_page (
    id bigserial PRIMARY KEY,
    label text,
    name text,
    type text,
    url text,
    catalog text,
    template text,
    mp_app_id bigint NOT NULL,
    settings text,
    style text,
    status integer NOT NULL DEFAULT 0,
    created_at timestamp with time zone NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS mp_page_widget (
    id bigserial PRIMARY KEY,
    label text,
    mp_app_id bigint NOT NULL,
    mp_page_id bigint NOT NULL,
    type text,
    params text,
    style text,
    status integer NOT NULL DEFAULT 0,
    sort_index integer NOT NULL DEFAULT 0,
    created_at timestamp with time zone NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS mp_widget_type (
    id bigserial PRIMARY KEY,
    label text,
    name text,
    component text,
    setting_component text,
    catalog text,
    status integer NOT NULL DEFAULT 0,
    params text,
    style text,
    icon text,
    sort_index integer NOT NULL DEFAULT 0,
    created_at timestamp with time zone NOT NULL DEFAULT now()
);

CREATE TABLE IF NOT EXISTS mp_page_template_widget (
    id bigserial PRIMARY KEY,
    widget_type text,
    params text,
    style text,
    status integer NOT NULL DEFAULT 0,
    created_at timestamp with time zone NOT NULL DEFAULT now()
);
