-- The Weather page's address search: places looked up by postal code or city name
-- (loaded by .ci/mariadb into the database "weather"; safe to load again).
CREATE TABLE IF NOT EXISTS places (
    postal_code VARCHAR(10) NOT NULL,
    city VARCHAR(80) NOT NULL,
    region VARCHAR(40) NOT NULL,
    country CHAR(2) NOT NULL,
    latitude DOUBLE NOT NULL,
    longitude DOUBLE NOT NULL,
    PRIMARY KEY (postal_code, country),
    KEY city (city)
) DEFAULT CHARSET = utf8mb4;

INSERT IGNORE INTO places (postal_code, city, region, country, latitude, longitude) VALUES
('32801', 'Orlando', 'FL', 'US', 28.5421, -81.3790),
('32819', 'Orlando', 'FL', 'US', 28.4522, -81.4678),
('32830', 'Lake Buena Vista', 'FL', 'US', 28.3852, -81.5639),
('34741', 'Kissimmee', 'FL', 'US', 28.3047, -81.4167),
('33131', 'Miami', 'FL', 'US', 25.7662, -80.1897),
('92802', 'Anaheim', 'CA', 'US', 33.8085, -117.9228),
('90012', 'Los Angeles', 'CA', 'US', 34.0614, -118.2385),
('94102', 'San Francisco', 'CA', 'US', 37.7793, -122.4193),
('89109', 'Las Vegas', 'NV', 'US', 36.1264, -115.1657),
('85004', 'Phoenix', 'AZ', 'US', 33.4515, -112.0686),
('98101', 'Seattle', 'WA', 'US', 47.6114, -122.3305),
('80202', 'Denver', 'CO', 'US', 39.7527, -104.9992),
('75201', 'Dallas', 'TX', 'US', 32.7887, -96.7991),
('77002', 'Houston', 'TX', 'US', 29.7566, -95.3651),
('55401', 'Minneapolis', 'MN', 'US', 44.9834, -93.2708),
('60601', 'Chicago', 'IL', 'US', 41.8858, -87.6181),
('62701', 'Springfield', 'IL', 'US', 39.8017, -89.6436),
('01103', 'Springfield', 'MA', 'US', 42.1029, -72.5887),
('30303', 'Atlanta', 'GA', 'US', 33.7526, -84.3915),
('10001', 'New York', 'NY', 'US', 40.7506, -73.9972),
('02108', 'Boston', 'MA', 'US', 42.3576, -71.0646),
('96815', 'Honolulu', 'HI', 'US', 21.2811, -157.8222),
('99501', 'Anchorage', 'AK', 'US', 61.2164, -149.8762),
('77700', 'Chessy', 'Seine-et-Marne', 'FR', 48.8722, 2.7758),
('279-0031', 'Urayasu', 'Chiba', 'JP', 35.6329, 139.8804);
